/*
 * Stretches this object along x each frame, after movement, to show cScript.cLife as a bar: a
 * cLife of 11 gives an x scale of 3.3.
 */
using UnityEngine;

[System.Serializable]
public class LifeKeeper : MonoBehaviour
{

	public override void Awake()
	{
	
	}

	public override void Start()
	{
	
	}
	
	public override void Update()
	{
	
	}

	public override void LateUpdate()
	{
	
		float scal = cScript.cLife * 0.3f;
		Vector3 scale = transform.localScale;
		scale.x = scal;
		transform.localScale = scale;
	
	}
	public override void Main() {}
}
