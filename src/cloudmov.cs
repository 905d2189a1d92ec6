using UnityEngine;

public class cloudmov : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Slowest drift, 1 unit per second left; needs a Rigidbody2D.
		gameObject.rigidbody2D.velocity= new  Vector2(-1,0);
	}
}
