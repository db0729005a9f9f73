/*
 * Runs the boss. Its health sits in a static field that other scripts read. Each bullet takes one
 * point from it. The boss shakes its head whenever no other clip is playing, and it sets the
 * player's speed cap through bScript.mover as health falls. When health drops below zero it starts
 * to sink, spawns explosions and sets pupScript.winTimerer. Start resets both statics, because
 * static values outlast the object.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class b2Script : MonoBehaviour
{
	 /// <summary>
	 /// Sinking speed in units per second. It is 0 while the boss lives, and a nonzero value stops
	 /// bullets from doing damage.
	 /// </summary>
	 [System.NonSerialized]
	 public static int metSpeed;
	 [System.NonSerialized]
    public static int bigDuckLife = 100; //the enemys health
    public Transform explosion;
    public Transform hitexplosion;
    public Transform other;
    

    public override void Awake()
    {
    
    }
public override void Start()
    {
    bigDuckLife = 100;
    metSpeed = 0;
    }

public override void Update()
    {
    float bob = metSpeed * Time.deltaTime;
    transform.Translate(Vector3.down * bob);
        if( bigDuckLife < 0)
        {
        
         	// The kill adds 10 to the sinking speed used above.
         	metSpeed += 10;
            Instantiate(explosion, transform.position, transform.rotation);
            Instantiate(explosion, transform.position, transform.rotation);
            Instantiate(explosion, transform.position, transform.rotation);
            pupScript.winTimerer=100;
            // Setting health to exactly 0 lets this block run only once, since 0 is not below 0;
            // no band in LateUpdate covers 0 either.
            bigDuckLife = 0;
        }
        if(other)
    	{
       	 	// Plays the hit clip whenever the assigned transform is within 25 units. With none
       	 	// assigned, this check is skipped.
       	 	float distance= Vector3.Distance (other.position, transform.position);
        	if(distance <= 25)
        		animation.CrossFade("hit");
      
     	}
    }
 public override void LateUpdate()
    {
        // Maps health bands to the player's speed cap. 80 down to 61 gives 20, and each lower band
        // of 20 adds 5, up to 35 at 20 to 1. Above 80 the cap is left as set elsewhere. For
        // example, health 50 sets mover to 25.
        if(bigDuckLife <=80  && bigDuckLife >=61) { bScript.mover=20;	}
  		if(bigDuckLife <=60  && bigDuckLife >=41) { bScript.mover=25;	 }
  		if(bigDuckLife <=40  && bigDuckLife >=21) { bScript.mover=30;	 }
  		if(bigDuckLife <=20  && bigDuckLife >=1) { bScript.mover=35;	 }
      
    }
 public override void FixedUpdate()
    {
       
      
      
      // Falls back to the head-shake clip whenever nothing is playing, so it acts as the idle loop
      // between hit and block.
      if(!animation.isPlaying)
      {
         	animation.Play("shkhead");
      }
      
      
    }

   

public override void OnTriggerEnter(Collider otherObject)
    
    {
       
        if(otherObject.gameObject.tag == "butterfly")
        {
            animation.CrossFade("hit");
            // A butterfly-tagged contact costs cScript one life; the boss health is untouched.
            cScript.cLife-=1;
           Instantiate(hitexplosion, transform.position, transform.rotation);
           Instantiate(hitexplosion, transform.position, transform.rotation);
           Instantiate(hitexplosion, transform.position, transform.rotation);
           Instantiate(explosion, transform.position, transform.rotation);
           Instantiate(explosion, transform.position, transform.rotation);
           Instantiate(explosion, transform.position, transform.rotation);
        }
        
        if (otherObject.gameObject.tag == "bullet")
            {
               
                animation.CrossFade("block");
              
            Instantiate(explosion, transform.position, transform.rotation);
            Instantiate(hitexplosion, transform.position, transform.rotation);
            Destroy(otherObject.gameObject);
            // Each bullet removes one point of health, so a fresh 100 takes 101 hits to go below
            // zero; once the boss sinks, bullets take no more.
            if(metSpeed == 0) bigDuckLife -=1;// hit with bullet
            }
    }

    
		public override void Main() {}
}
