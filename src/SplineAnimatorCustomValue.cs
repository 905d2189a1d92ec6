/*
 * Moves the object along a spline with a timed parameter and tints its material by the spline's
 * custom value at that same parameter.
 */
using UnityEngine;

/// <summary>
/// Update fetches the MeshRenderer every frame, so the component must be present.
/// </summary>
[RequireComponent(typeof(MeshRenderer))]
public class SplineAnimatorCustomValue : MonoBehaviour 
{
	public float offSet = 0;
	public float passedTime = 0;
	public Spline spline;
	public WrapMode wrapMode = WrapMode.Clamp;
	
	public float speed = 1;
	
	void Update () 
	{
		passedTime += Time.deltaTime * speed;
		
		float t = SplineUtilities.SplineUtils.WrapValue( (passedTime + offSet),0,1, wrapMode);
		
		float cVal = spline.GetCustomValueOnSpline(t);

		transform.position = spline.GetPositionOnSpline(t);
		transform.rotation = spline.GetOrientationOnSpline(t);

		// Linear blend: cVal 0 gives red, 1 gives blue, and 0.5 gives (0.5, 0, 0.5).
		GetComponent<MeshRenderer>().material.color = Color.red * (1-cVal) + Color.blue * cVal;
	}
}
