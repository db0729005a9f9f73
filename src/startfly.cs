/*
 * Moves the object along its local down axis at metSpeed units per second and wraps it to x = -120
 * once world x reaches 120.
 */
using UnityEngine;

[System.Serializable]
public class startfly : MonoBehaviour {
	public int metSpeed;

	public startfly (){
		metSpeed = 20;
	}

	public virtual void  Update (){
		float step = metSpeed * Time.deltaTime;
		transform.Translate(Vector3.down * step);
		if(transform.position.x >= 120){
			int newX = -120;
			Vector3 pos = transform.position;
			pos.x = newX;
			transform.position = pos;
		}
	}

	public virtual void  Main (){
	}
}
