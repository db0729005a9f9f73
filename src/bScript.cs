/*
 * Flies the plane toward the object tagged cursor. The space bar cuts its speed, which then ramps
 * back up to a cap the boss script sets through mover. Holding the left mouse button builds a
 * counter that FixedUpdate turns into a bullet. Contact with b2fly or building tags costs life.
 * Once life falls below 1, the plane sinks, adds lose time and asks the camera to fade out. Its z
 * is kept inside a thin slab around the play plane.
 */
using UnityEngine;

[System.Serializable]
public class bScript : MonoBehaviour
{
	/// <summary>
	/// Current forward speed in units per second. It is static so cScript can reset it to 6 when it
	/// wraps across the screen edges.
	/// </summary>
	[System.NonSerialized]
	public static int moveSpeed = 15;
	/// <summary>
	/// Speed cap; moveSpeed climbs by one per frame until it reaches mover + 1.
	/// </summary>
	[System.NonSerialized]
	public static int mover = 15;
	[System.NonSerialized]
	public static float rotationSpeed = 1;
	[System.NonSerialized]            
	public static int bLife = 1; //player health       
 
    public Transform target;
    public Transform myTransform;
  	public int slowfire;
    public int lowfire =5;
    
    public Rigidbody bullet;
    public Rigidbody two;
    public Rigidbody one;
    public Transform explosion;
    public Transform hitexplosion;
    
public override void Awake()
   {
   	 	myTransform = transform;
   }

public override void Start()
    {
    target = GameObject.FindWithTag("cursor").transform;
    	Screen.showCursor = true;
    	moveSpeed = 6;
    	rotationSpeed= 1;
    	mover=15;
    	bLife = 1;
       
        
    }
 public override void Update()
    {
    
    // Runs on every frame while life stays below 1, so the explosions, added lose time and fade
    // message repeat each frame.
    if(bLife < 1 )
    {
            Instantiate(explosion, transform.position, transform.rotation);
            Instantiate(explosion, transform.position, transform.rotation);
            Instantiate(explosion, transform.position, transform.rotation);
            pupScript.loseTime+=3;
     	Camera.main.SendMessage("fadeOut");
        int speed = 20;
    	float bobo = speed * Time.deltaTime;	
   		transform.Translate(Vector3.down * bobo);
   
   }
    	// Order matters here. With mover 15, space sets 5, the ramp adds 1 to reach 6 and the
    	// floor keeps it at 6, so holding space pins the speed at 6. On release it gains 1 per
    	// frame up to 16.
    	if(Input.GetKey ("space"))
    	moveSpeed = mover-10;
       
    	if(moveSpeed <= mover)
    	moveSpeed++;
    	if(moveSpeed <= 6)
    	moveSpeed = 6;
    	
    		
    	if(rotationSpeed < 1)
    		rotationSpeed = 1;
        // Each frame with the button held adds 1 to lowfire. Starting from 5, six such frames push
        // it past 10.
        if (Input.GetMouseButton(0))
        {
            slowfire += 1;  
            lowfire +=1;
        }
        
       
        if( Input.GetKey ("escape") )
		{
			Application.Quit();
		}
    
    }

 public override void LateUpdate()
    {
    
        
    // Turns toward the target by a fraction rotationSpeed * deltaTime each frame and then moves
    // along the new forward, so the plane curves in rather than snapping.
    var rotation = Quaternion.LookRotation(target.position - myTransform.position);
    myTransform.rotation = Quaternion. Slerp(myTransform.rotation, rotation, rotationSpeed * Time.deltaTime);
    
    myTransform.position += myTransform.forward* moveSpeed * Time.deltaTime;
    
    
    }
 public override void FixedUpdate()
    {
     // Any z outside -3..3 snaps to 1, not to the nearer edge.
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
      
      // Fires one bullet with no rotation and a force of 2000 along the plane's forward, then
      // resets the counter. A held button therefore fires about once per 11 frames.
      if(lowfire >10)		
      {
   	Rigidbody instantiatedProjectile;
   	 int bulletMovement = 2000;
     instantiatedProjectile = Instantiate(bullet, transform.position, Quaternion.identity) as Rigidbody;
            instantiatedProjectile.rigidbody.AddForce(transform.forward * bulletMovement);
            lowfire = 0;
      }
       	 
    }
    

public override void OnTriggerEnter(Collider otherObject)
    {
        // Both tags cost one life. Since bLife starts at 1, a single hit starts the dying sequence
        // in Update.
        if(otherObject.gameObject.tag == "b2fly")
        {
            
           Instantiate(explosion, transform.position, transform.rotation);
           Instantiate(hitexplosion, transform.position, transform.rotation);
           Instantiate(explosion, transform.position, transform.rotation);
           Instantiate(hitexplosion, transform.position, transform.rotation);
   
            bLife-=1;// hit with air force
        }
        if(otherObject.gameObject.tag == "building")
        {
           Instantiate(explosion, transform.position, transform.rotation);
           Instantiate(hitexplosion, transform.position, transform.rotation);
           Instantiate(explosion, transform.position, transform.rotation);
           Instantiate(hitexplosion, transform.position, transform.rotation);
   
            bLife-=1;
        }
    }
    
    
 
		public override void Main() {}
}
