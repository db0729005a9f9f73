/*
 * Stretches this object along x in LateUpdate to show pupScript.theScore as a bar: a score of 20
 * gives an x scale of 3.
 */
using UnityEngine;

[System.Serializable]
public class levelKeeper : MonoBehaviour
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
	
		float scal = pupScript.theScore * 0.15f;
		Vector3 scale = transform.localScale;
		scale.x = scal;
		transform.localScale = scale;
	}
	
	public override void Main() {}
}
