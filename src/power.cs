/*
 * Each frame, copies the shared multiplier into maxEnergy and plays or stops this object's
 * particle system from the p and space keys.
 */
using UnityEngine;

[System.Serializable]
public class power : MonoBehaviour {
	private ParticleSystem myParticles;
	public float maxEmission;
	public float maxEnergy;

	public power (){
		maxEmission = 1f;
		maxEnergy = 1f;
	}

	public virtual void  Start (){
		// Update uses this cached reference without a check, so the object needs a ParticleSystem.
		myParticles = (ParticleSystem)GetComponent(typeof(ParticleSystem));
	}

	public virtual void  Update (){
		maxEnergy = pupScript.multiplier;
		if(Input.GetKey("p")){
			myParticles.Play();
		}
		// If both keys are held, Stop runs last and wins.
		if(Input.GetKey("space")){
			myParticles.Stop();
		}
	}

	public virtual void  Main (){
	}
}
