/*
 * Removes a bullet once it leaves the square from -200 to 200 on x or y, or when it touches a
 * b2fly- or building-tagged trigger. Only a b2fly contact leaves an explosion. Its z snaps back to
 * 1 whenever it drifts outside -3..3, as the plane's does.
 */
using UnityEngine;
[System.Serializable]
public class bulletscript : MonoBehaviour
{
	public Transform explosion;

    public override void Update()
    {
        if(transform.position.y >=200)
        {
            Destroy(transform.gameObject);
        }
        if(transform.position.y <=-200)
        {
            Destroy(transform.gameObject);
        }
        if(transform.position.x >=200)
        {
            Destroy(transform.gameObject);
        }
        if(transform.position.x <=-200)
        {
            Destroy(transform.gameObject);
        }
        
	  if( transform.position.z < -3)
	  {
    	Vector3 lowPos = transform.position;
    	lowPos.z = 1;
    	transform.position = lowPos;
	  }
        
	  if( transform.position.z > 3)
	  {
    	Vector3 highPos = transform.position;
    	highPos.z = 1;
    	transform.position = highPos;
	  }
    }
    
    
    
    
    
     public override void OnTriggerEnter(Collider otherObject)
    {
        // Boss damage from bullets is counted in b2Script's own trigger handler. Here the bullet
        // only shows the blast and removes itself.
        if(otherObject.gameObject.tag == "b2fly")
        {
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(transform.gameObject);
        }
        
        if(otherObject.gameObject.tag == "building")
            {
            Destroy(transform.gameObject);
        
      	  }
    }
		public override void Main() {}
}
