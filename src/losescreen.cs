/*
 * Shows the lose title and a credits prompt in one skin. A mouse press loads scene index 4, and
 * escape quits; both are checked each frame.
 */
using UnityEngine;
 
[System.Serializable]
public class losescreen : MonoBehaviour
{
	public GUISkin customSkin ;
	
public override void Update()
     {
 	
	 	if( Input.GetKey ("escape") )
		{
			Application.Quit();
		}
       if (Input.GetMouseButtonDown (0)) // hit to go to next level
           {
               Application.LoadLevel( 4);
           }
     }
 public override void LateUpdate()
     {
  
    }

public override void OnGUI()
    {
     	 GUI.skin = customSkin;	
    GUI.Label(new Rect(200, 150, 600, 400), "Kill Kong");
     	GUI.Label(new Rect(200, 250, 300, 400), "Click for credits");
    }
    
	public override void Main() {}
}
