/*
 * Draws a full-screen texture that fades out after each level load, then removes its own object
 * five seconds after that load.
 */
using UnityEngine;

[System.Serializable]
public class FadeScript : MonoBehaviour
{
	public GUISkin customSkin;
	public Texture2D theTexture;

	private float StartTime;
	public override void OnLevelWasLoaded()
	{
		StartTime = Time.time;
	}

	public override void Update()
	{
		if(Time.time - StartTime >= 5)
			GameObject.Destroy(gameObject);
	}


	public override void OnGUI()
	{
		GUI.color = Color.white;
		// Lerp clamps its third argument to 0..1, so elapsed seconds map straight to opacity: 0.5
		// s gives alpha 0.5, and from 1 s on alpha stays 0.
		float alpha = Mathf.Lerp(1.0f, 0, (Time.time - StartTime));
		Color thisColor = GUI.color;
		thisColor.a = alpha;
		GUI.color = thisColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), theTexture);
	}

	public override void Main() {}
}
