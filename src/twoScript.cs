/*
 * Drifts the object along its local right and down axes at metSpeed units per second. Once world x
 * reaches 40, it wraps to x = -40 at a random height, and it spawns explosion on butterfly
 * contact.
 */
using UnityEngine;

[System.Serializable]
public class twoScript : MonoBehaviour {
	public Transform explosion;
	public Transform wexplosion;
	public int metSpeed;

	public twoScript (){
		metSpeed = 7;
	}

	public virtual void  Update (){
		float step = metSpeed * Time.deltaTime;
		transform.Translate(Vector3.right * step);
		transform.Translate(Vector3.down * step);
		if(transform.position.x >= 40){
			int newX = -40;
			Vector3 pos = transform.position;
			pos.x = newX;
			transform.position = pos;
			// Integer Random.Range excludes its max, so newY is from 9 to 89.
			int newY = Random.Range(9, 90);
			Vector3 pos2 = transform.position;
			pos2.y = newY;
			transform.position = pos2;
		}
	}

	public virtual void  OnTriggerEnter ( Collider otherObject  ){
		if(otherObject.gameObject.tag == "butterfly"){
			GameObject.Instantiate(explosion, transform.position, transform.rotation);
		}
	}

	public virtual void  Main (){
	}
}
