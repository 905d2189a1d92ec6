using UnityEngine;

public class pill7 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Slowest pill drift, 3 units per second, reset every frame.
		gameObject.rigidbody2D.velocity = new Vector2 (-3, 0);

	}
}
