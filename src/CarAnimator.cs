/*
 * Each frame advances passedTime by speed, wraps it into 0 to 1, and samples the spline there for
 * rotation and position.
 */
using UnityEngine;
using SplineUtilities;

public class CarAnimator : MonoBehaviour 
{
	public Spline spline;
	public float passedTime;
	public float rotationOffset;
	public WrapMode wrapMode=WrapMode.Once;
	public float speed=1f;
	
	void  Update ()
	{

		passedTime+=Time.deltaTime*speed;
		float newTime=SplineUtils.WrapValue(passedTime,0,1,wrapMode);
		transform.rotation=spline.GetOrientationOnSpline(SplineUtils.WrapValue(passedTime+rotationOffset,0,1,	wrapMode));
		// Shifts the object against its right axis by half the spline's custom value at that
		// point.
		transform.position=spline.GetPositionOnSpline(newTime)-transform.right*spline.GetCustomValueOnSpline(newTime)*0.5f;
	}
}
