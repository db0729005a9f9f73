/*
 * Shows the control instructions and the title. It loads scene index 1 while the left mouse button
 * is down and quits on escape.
 */
using UnityEngine;
 
[System.Serializable]
public class openingscreen : MonoBehaviour
{
	public GUISkin customSkin ;
	public GUISkin scustomSkin ;
	
public override void Update()
 {
 	
	 	if( Input.GetKey ("escape") )
		{
			Application.Quit();
		}
       // GetMouseButton reads the held state, unlike the press-only check on the credits screen,
       // so a button already held on arrival starts the game at once.
       if (Input.GetMouseButton (0)) // hit to go to next level
           {
               Application.LoadLevel( 1);
           }
 }
 public override void LateUpdate()
    {
  
    }

public override void OnGUI()
    {
    GUI.skin = scustomSkin;	
    GUI.Label(new Rect(200, 20, 600, 400), "mouse to control the plane" );
    GUI.Label(new Rect(200, 60, 600, 400), "mouse button to shoot" );
	GUI.Label(new Rect(200, 100, 600, 400), "space bar to slow down" );
    GUI.skin = customSkin;	
    GUI.Label(new Rect(250, 200, 600, 400), "Kill Kong");
   	GUI.Label(new Rect(250, 300, 600, 400), "Click to Start");
    
   
    }
    
	public override void Main() {}
}
