/*
 * Counts down 300 frames, then sends fadeOut to the main camera every following frame; escape
 * quits and a left click loads level 4.
 */
using UnityEngine;

[System.Serializable]
public class winScript : MonoBehaviour {
	public int timer;

	public winScript (){
		timer = 300;
	}

	public virtual void  Update (){
		if(timer >= 1){
			timer--;
		}
		if(timer <= 0){
			Camera.main.SendMessage("fadeOut");
		}
		if(Input.GetKey("escape")){
			Application.Quit();
		}
		if(Input.GetMouseButtonDown(0)){
			Application.LoadLevel(4);
		}
	}

	public virtual void  Main (){
	}
}
