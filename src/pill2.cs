using UnityEngine;

public class pill2 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Same 7 units per second drift, overwritten every frame; needs a Rigidbody2D.
		gameObject.rigidbody2D.velocity = new Vector2 (-7, 0);
	}
}
