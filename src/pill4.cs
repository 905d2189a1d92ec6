using UnityEngine;

public class pill4 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Held at 7 units per second left each frame; needs a Rigidbody2D.
		gameObject.rigidbody2D.velocity = new Vector2 (-7, 0);
	}
}
