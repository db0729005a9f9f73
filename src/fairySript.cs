/*
 * Drops this object at metSpeed units per second. It adds a point to pupScript.totScore when a
 * butterfly- or cursor-tagged trigger touches it. When that contact ends, it respawns at y 10 with
 * a random x, ready to score again.
 */
using UnityEngine;
[System.Serializable]
public class fairySript : MonoBehaviour
{
	public int metSpeed =10;
	public System.Type explosion = typeof(Transform);

    public override void Update()
    {
    float bob = metSpeed * Time.deltaTime;
    transform.Translate(Vector3.down * bob);
    }
    
    
     public override void OnTriggerEnter(Collider otherObject)
    {
   
        if(otherObject.gameObject.tag == "butterfly")
        {
           // One point per entry; staying inside the trigger adds nothing more.
           pupScript.totScore += 1;
		
        }
        if (otherObject.gameObject.tag == "cursor")
            {
            
                pupScript.totScore += 1;
            
          	  }
    }
    
	 public override void OnTriggerExit(Collider otherObject)
    {
        if(otherObject.gameObject.tag == "butterfly")
        {
            Vector3 topPos = transform.position;
            topPos.y =10; //reset to top
            transform.position = topPos;
            // The integer Range excludes its upper bound, so x lands on a whole number from -20 to
            // 19.
            int rava= Random.Range(-20,20);
            Vector3 sidePos = transform.position;
            sidePos.x =rava; //reset to random side
            transform.position = sidePos;
            
            }
        if (otherObject.gameObject.tag == "cursor")
        {
            Vector3 topPos = transform.position;
            topPos.y =10; //reset to top
            transform.position = topPos;
            int rara= Random.Range(-20,20);
            Vector3 sidePos = transform.position;
            sidePos.x =rara; //reset to random side
            transform.position = sidePos;
            
            
            }
    }
 		public override void Main() {}
}
