/*
 * Moves this object right at metSpeed units per second. Past x 40 it returns to x -40 at a random
 * whole-number y from -16 to 15. A butterfly-tagged trigger spawns an explosion here but changes
 * no score or life.
 */
using UnityEngine;

[System.Serializable]
public class oneScript : MonoBehaviour
{
	public Transform explosion;
	public int metSpeed;
	public Transform wexplosion;
	
	/// <summary>
	/// Sets 100 as the default speed; a value saved on the component in the editor replaces it.
	/// </summary>
	public oneScript()
	{
		metSpeed = 100;
	}

public override void Update()
    {
    float bob = metSpeed * Time.deltaTime;
    transform.Translate(Vector3.right * bob);
        // At 100 units per second, the trip from -40 to 40 takes 0.8 s.
        if(transform.position.x >= 40)
        {
          	Vector3 leftPos = transform.position;
          	leftPos.x =-40; //reset to left
          	transform.position = leftPos;
           	int cici= Random.Range(-16, 16);
           Vector3 sidePos = transform.position;
           sidePos.y =cici; //reset to random side
           transform.position = sidePos;
            
        }
    }
    
    
    
     public override void OnTriggerEnter(Collider otherObject)
    {
        if(otherObject.gameObject.tag == "butterfly")
        {
        
            Instantiate(explosion, transform.position, transform.rotation);
            
          
        }
    }
		public override void Main() {}
}
