/*
 * Each frame, drops a copy of the life prefab at this object's position and rotation. A trigger
 * contact with a butterfly-tagged collider spawns explosion, and one with a cursor-tagged collider
 * spawns wexplosion.
 */
using UnityEngine;

[System.Serializable]
public class sevenScript : MonoBehaviour {
	public Transform explosion;
	public Transform wexplosion;
	public Transform life;

	public virtual void  Update (){
	}

	public virtual void  LateUpdate (){
		GameObject.Instantiate(life, transform.position, transform.rotation);
	}

	public virtual void  OnTriggerEnter ( Collider otherObject  ){
		// The two tag checks are independent, but a collider has one tag, so at most one prefab
		// spawns per contact.
		if(otherObject.gameObject.tag == "butterfly"){
			GameObject.Instantiate(explosion, transform.position, transform.rotation);
		}
		if(otherObject.gameObject.tag == "cursor"){
			GameObject.Instantiate(wexplosion, transform.position, transform.rotation);
		}
	}

	public virtual void  Main (){
	}
}
