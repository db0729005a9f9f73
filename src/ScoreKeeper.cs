/*
 * Stretches this object along x in LateUpdate to show pupScript.totScore as a bar: a score of 5
 * gives an x scale of 4.
 */
using UnityEngine;

[System.Serializable]
public class ScoreKeeper : MonoBehaviour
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
	
		float scal = pupScript.totScore * 0.8f;
		Vector3 scale = transform.localScale;
		scale.x = scal;
		transform.localScale = scale;
	
	}
	public override void Main() {}
}
