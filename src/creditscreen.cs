/*
 * Shows the credit lines in one skin and a play prompt in a second skin. A mouse press loads scene
 * index 1, and escape quits.
 */
using UnityEngine;
 
[System.Serializable]
public class creditscreen : MonoBehaviour
{
	public GUISkin customSkin ;
	public GUISkin scustomSkin;
	
public override void Update()
 {
 	
	 	if( Input.GetKey ("escape") )
		{
			Application.Quit();
		}
       // GetMouseButtonDown is true only on the frame the button goes down, so a button that is
       // still held does not trigger the load.
       if (Input.GetMouseButtonDown (0)) // hit to go to next level
           {
               Application.LoadLevel( 1);
           }
 }
 public override void LateUpdate()
    {
  
    }

public override void OnGUI()
    {
	 // Each skin applies to the labels drawn after it is set.
	 GUI.skin = customSkin;	
    GUI.Label(new Rect(200, 20, 600, 400), "Created for LudumDare 2012" );
    GUI.Label(new Rect(200, 60, 600, 400), "Alex Morgan: GameDesigner" );
    GUI.Label(new Rect(200, 100, 600, 400), "Jordan Reed: ArtDirector" );
    GUI.Label(new Rect(200, 140, 600, 400), "Blender, Unity, Audacity, GIMP" );
    GUI.Label(new Rect(200, 180, 600, 400), "\"DanseMacarbe\" incompetech.com");
   	GUI.Label(new Rect(200, 220, 600, 400), "PlaneFX freesfx.co.uk");
    
    
    GUI.skin = scustomSkin;	
    GUI.Label(new Rect(200, 300, 600, 400), "Click to Play");
   
   
    }
    
	public override void Main() {}
}
