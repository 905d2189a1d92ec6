/*
 * Moves and turns the object along a spline. Each frame it advances a time value by speed and
 * wraps that value into the 0 to 1 range.
 */
using UnityEngine;

public class SplineAnimator : MonoBehaviour 
{
	public float offSet = 0;
	public float passedTime = 0;
	public Spline spline;
	public WrapMode wrapMode = WrapMode.Clamp;

	public float speed = 1;
	
	void Update () 
	{
		// With speed 1 and offSet 0, t runs from 0 to 1 in one second before wrapping.
		passedTime += Time.deltaTime * speed;

		float t = SplineUtilities.SplineUtils.WrapValue( (passedTime + offSet),0,1, wrapMode);

		transform.position = spline.GetPositionOnSpline(t);
		transform.rotation = spline.GetOrientationOnSpline(t);
	}

}
