/*
 * Spawns a copy of the life prefab at this object's pose every frame, and an explosion prefab when
 * a trigger collider tagged butterfly or cursor enters.
 */
using UnityEngine;

[System.Serializable]
public class pScript : MonoBehaviour {
	public Transform explosion;
	public Transform life;
	public Transform wexplosion;

	public virtual void  Update (){
	}

	public virtual void  LateUpdate (){
		// LateUpdate runs once per frame, so a new life instance appears each frame for as long as
		// this object exists.
		GameObject.Instantiate(life, transform.position, transform.rotation);
	}

	public virtual void  OnTriggerEnter ( Collider otherObject  ){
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
