using UnityEngine;

/// <summary>
/// Spawns the life prefab at this object's pose every frame and an effect when a butterfly or
/// cursor enters its trigger.
/// </summary>
[System.Serializable]
public class pScript : MonoBehaviour {
	public Transform explosion;
	public Transform life;
	public Transform wexplosion;

	public virtual void  Update (){
	}

	/// <summary>
	/// One instance per frame, never destroyed here, so the trail's length depends on frame rate.
	/// </summary>
	public virtual void  LateUpdate (){
		Transform txp = null;
		txp = ((Transform)(GameObject.Instantiate(life, transform.position, transform.rotation)));
	}

	public virtual void  OnTriggerEnter ( Collider otherObject  ){
		if((otherObject.gameObject.tag == "butterfly")){
			Transform txp = null;
			txp = ((Transform)(GameObject.Instantiate(explosion, transform.position, transform.rotation)));
		}
		if((otherObject.gameObject.tag == "cursor")){
			Transform txp = null;
			txp = ((Transform)(GameObject.Instantiate(wexplosion, transform.position, transform.rotation)));
		}
	}

	public virtual void  Main (){
	}
}
