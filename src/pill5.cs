using UnityEngine;

public class pill5 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Drifts left at 7 units per second, reset every frame; needs a Rigidbody2D.
		gameObject.rigidbody2D.velocity = new Vector2 (-7, 0);
	}
}
