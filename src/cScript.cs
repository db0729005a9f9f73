/*
 * Steers this object toward the point under the mouse each physics step, using a raycast from the
 * main camera. It moves forward at a speed kept at 100 or more. After movement it keeps z near the
 * play plane and wraps x and y across the edges, resetting bScript's speed on each wrap. Its
 * static cLife is lowered by butterfly contact in b2Script and shown as a bar by LifeKeeper.
 */
using UnityEngine;

[System.Serializable]
public class cScript : MonoBehaviour
{
	[System.NonSerialized]
	public static float speed = 100;
	/// <summary>
	/// Each Start adds 10, so the first start takes it from 1 to 11.
	/// </summary>
	[System.NonSerialized]
	public static int cLife = 1;
	 public RaycastHit hit;
    public Transform target;
    public Rigidbody two;
    public Rigidbody one;
    public Transform explosion;
    public Transform bexplosion;
    public Transform hitexplosion;
    
    
public override void Awake()
    {
       
    }
 public override void Start()
    {
    		speed = 100;
    	cLife+=10;
    }
 public override void Update()
 {
 
 }
 public override void LateUpdate()
    {
    	
    
    	if( transform.position.z < -3)
    	{
    	Vector3 lowZ = transform.position;
    	lowZ.z = 1;
    	transform.position = lowZ;
    	}
        
	  if( transform.position.z > 3)
	  {
    	Vector3 highZ = transform.position;
    	highZ.z = 1;
    	transform.position = highZ;
	  }
        
        
        
        // Wrapping works like this: x below -80 jumps to 79 and x above 100 jumps to -79; y below
        // -80 jumps to 79 and y above 80 jumps to -79. Each jump also drops bScript.moveSpeed back
        // to 6.
        if( transform.position.x < -80)
    	{Vector3 lowX = transform.position;
    	lowX.x = 79;
    	transform.position = lowX;
        	bScript.moveSpeed =6;
        }
        
        
	  if( transform.position.x > 100)
    	{Vector3 highX = transform.position;
    	highX.x = -79;
    	transform.position = highX;
        	bScript.moveSpeed =6;
		}
        
        if( transform.position.y < -80)
    	{Vector3 lowY = transform.position;
    	lowY.y = 79;
    	transform.position = lowY;
        	bScript.moveSpeed =6;
        }
       
        
	  if( transform.position.y > 80)
    	{Vector3 highY = transform.position;
    	highY.y = -79;
    	transform.position = highY;
        	bScript.moveSpeed =6;
		}
        
    }
 public override void FixedUpdate()
    {
      
        Transform target = GameObject.FindWithTag("plplane").transform;
        
       
       
       
       
       
        Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// With nothing hit under the mouse, the object keeps its position and heading for this
		// step.
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
        	
        	Debug.DrawLine(hit.point, Camera.main.transform.position);
        
        Vector3 relativePos = hit.point;
       var rotation = Quaternion.LookRotation(relativePos - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, speed * Time.deltaTime);
           // LookAt overrides the Slerp above, so the object faces the hit point exactly before
           // moving. At speed 100 and a 0.02 s physics step it advances 2 units.
           transform.LookAt(hit.point);
           transform.position += transform.forward * speed * Time.deltaTime;
        }
        if(speed < 100)
        	speed = 100;
      
    }
   
    
		public override void Main() {}
}
