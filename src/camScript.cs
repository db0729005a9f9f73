/*
 * Keeps the camera over the target on x and y and paints a full-screen fade texture over the GUI.
 * The fade starts opaque and clears. fadeOut, reached by SendMessage from bScript, reverses it.
 */
using UnityEngine;

[System.Serializable]
public class camScript : MonoBehaviour
{
	public Transform target;
    public float distance = 3.0f;
    public float height = 3.0f;
    public float damping = 5.0f;
    public bool smoothRotation = true;
    public float rotationDamping = 10.0f;
    public int zoom;
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
    public int drawDepth = -1000;
    /// <summary>
    /// Opacity of the fade texture, clamped to 0..1. At fadeSpeed 0.3, a full fade takes about 3.3
    /// seconds.
    /// </summary>
    private float alpha = 1.0f;
    private int fadeDir = -1;


    public override void Start()
    {
    alpha = 1;
    fadeIn();
    }

 public override void OnGUI()
    {
        // OnGUI runs once per GUI event, which can be several times per frame, so alpha may step
        // more than once in a frame.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color thisColor = GUI.color;
        thisColor.a = alpha;
        GUI.color = thisColor;
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }
 public override void fadeIn()
    {
        fadeDir = -1;
    }
 public override void fadeOut()
    {
        fadeDir = 1;
    }

public override void LateUpdate()
    {
    // Only x and y follow the target; z keeps its value and is floored at -200.
    transform.position = new Vector3 (target.position.x, target.position.y ,transform.position.z);
        
        if( transform.position.z <= -200)
        {
    	Vector3 pos = transform.position;
    	pos.z = -200;
    	transform.position = pos;
        }
    }
 		public override void Main() {}
}
