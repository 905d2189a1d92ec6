/*
 * Places the object at the spline point nearest the target, shifted by offset and wrapped into 0
 * to 1, and aligns it with the spline there.
 */
using UnityEngine;

public class SplineAnimatorClosestPoint : MonoBehaviour 
{
    public float offset = 0;

    public Spline spline;
    public Transform target;

    public WrapMode wMode = WrapMode.Clamp;

    public int iterations = 5;

    public float diff = 0.5f;

    void Update() 
    {
        // Until both spline and target are assigned, the object stays where it is.
        if (target == null || spline == null) return;
   

		float t = SplineUtilities.SplineUtils.WrapValue(spline.GetClosestPointParam(target.position,iterations)+offset,0,1,wMode);
	
		transform.position = spline.GetPositionOnSpline(t);
		transform.rotation = spline.GetOrientationOnSpline(t);
    }


}
