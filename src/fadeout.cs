/*
 * Fades a full-screen texture from opaque to clear at fadeSpeed per second, kept above other GUI
 * by its depth. The win message and credits prompt are written on top. fadeIn and fadeOut only
 * flip the direction alpha moves.
 */
using UnityEngine;

[System.Serializable]
public class fadeout : MonoBehaviour
{
 	public GUISkin customSkin;
    
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
 	public int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;
 
 public override void Start()
    {
	    alpha = 1;
	    fadeIn();
    }
 public override void OnGUI()
    {
        // alpha lives in its field, so making the label colour opaque below does not affect the
        // next fade step.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color thisColor = GUI.color;
        thisColor.a = alpha;
        GUI.color = thisColor;
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
        // The win text is drawn opaque over the fade texture.
        thisColor.a = 1;
        GUI.color = thisColor;
        GUI.skin = customSkin;
        GUI.Label(new Rect(200, 150, 600, 400), "You...Win.");
       	GUI.Label(new Rect(200, 250, 300, 400), "Click for credits");
       
    }
 public override void fadeIn()
    {
        fadeDir = -1;
    }
 public override void fadeOut()
    {
        fadeDir = 1;
    }
		public override void Main() {}
}
