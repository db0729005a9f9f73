/*
 * Holds the level's scoring and timing in static fields that other scripts read and write. Update
 * runs frame-counted countdowns that spawn bursts of hitexplosion at random points and load level
 * 2 or 3 when they reach 1. Start resets the statics, so each scene start with this component
 * clears them.
 */
using UnityEngine;

[System.Serializable]
public class pupScript : MonoBehaviour {
	[System.NonSerialized]
	public static int playerScore;
	[System.NonSerialized]
	public static float multiplier;
	[System.NonSerialized]
	public static int playerPoints;
	[System.NonSerialized]
	public static int levelPoints;
	public int currentpints;
	public int winTime;
	[System.NonSerialized]
	public static int loseTime;
	[System.NonSerialized]
	public static int theScore;
	public Transform hitexplosion;
	[System.NonSerialized]
	public static int totScore;
	[System.NonSerialized]
	public static int winTimerer;
	public int mmulti;
	public GUISkin customSkin;

	public pupScript (){
		winTime = 100;
		mmulti = 100;
	}

	public virtual void  Awake (){
	}

	public virtual void  Start (){
		theScore = 0;
		levelPoints = 1;
		playerPoints = 1;
		totScore = 0;
		multiplier = 1;
		mmulti = 0;
		playerScore = 0;
		loseTime = 0;
		winTimerer = 0;
	}

	public virtual void  Update (){
		if(theScore >= 1){
			// theScore is cleared below in the same frame. So one point gives winTimerer 100,
			// which then bursts and counts down 100 to 2 over 99 frames. On the last of those
			// frames it reaches 1 and loads level 2.
			winTimerer += 100;
		}
		if(winTimerer >= 2){
			winTimerer--;
			// Integer Random.Range excludes its max, so each burst lands at whole x and y from -20
			// to 19.
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
			theScore = 0;
		}
		if(winTimerer == 1){
			winTimerer = 0;
			b2Script.bigDuckLife = 100;
			Application.LoadLevel(2);
		}
		// theScore++ runs after the check above, so the win countdown starts on the next frame.
		if(totScore >= 4){
			cScript.speed++;
			cScript.cLife = (int)(cScript.cLife + 0.5f);
			winTime += 100;
			totScore = 0;
			theScore++;
		}
		// winTime starts at 100 and drops to 99 on the first frame. So the burst branch below runs
		// while it is 99 to 95, for five frames. Each +100 above restarts that window.
		if(winTime >= 1){
			winTime--;
		}
		if(winTime >= 95){
			levelPoints = playerPoints;
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
			GameObject.Instantiate(hitexplosion, new Vector3(Random.Range(-20, 20), Random.Range(-20, 20), 0), transform.rotation);
		}
		// loseTime of 200 or more jumps to 2. The steps below take it to 1 and load level 3 in
		// this same frame, while values from 2 to 199 count down one per frame.
		if(loseTime >= 200){
			bScript.bLife = 1;
			loseTime = 2;
		}
		if(loseTime >= 2){
			loseTime--;
		}
		if(loseTime == 1){
			Application.LoadLevel(3);
			loseTime = 0;
		}
	}

	public virtual void  OnGUI (){
		GUI.skin = customSkin;
		// Shows b2Script.bigDuckLife, which is set to 100 just before level 2 loads.
		GUI.Label(new Rect(50, 50, 400, 400), b2Script.bigDuckLife.ToString());
	}

	public virtual void  Main (){
	}
}
