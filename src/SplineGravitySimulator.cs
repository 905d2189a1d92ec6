/*
 * Start turns off built-in gravity. FixedUpdate then pulls the rigidbody toward its nearest point
 * on the spline with an inverse-square force scaled by mass.
 */
using UnityEngine;

public class SplineGravitySimulator : MonoBehaviour 
{
    public Spline spline;

    public float gravityConstant = 9.81f;

    public int iterations = 5;

    
    void Start () 
    {
        rigidbody.useGravity = false;
    }


    void FixedUpdate() 
    {
        if (rigidbody == null || spline == null) return;

        Vector3 deep = spline.GetPositionOnSpline(spline.GetClosestPointParam(rigidbody.position, iterations));
    
        Vector3 dSpace = deep-rigidbody.position;

        // Dividing dSpace by its cubed length gives direction over distance squared: at distance 2
        // with mass 1, force is 9.81/4, about 2.45.
        Vector3 force = dSpace * Mathf.Pow(dSpace.magnitude,-3)
            *gravityConstant*rigidbody.mass;

        rigidbody.AddForce(force);

    }

   

}
