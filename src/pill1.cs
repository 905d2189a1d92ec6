using UnityEngine;

public class pill1 : MonoBehaviour {	

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Reset every frame to a steady 7 units per second left; needs a Rigidbody2D.
		gameObject.rigidbody2D.velocity = new Vector2 (-7, 0);
	}
}
