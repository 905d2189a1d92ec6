using UnityEngine;

public class PacmanScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Overwritten every frame, so pushes from collisions last one frame at most.
		gameObject.rigidbody2D.velocity = new Vector2(-7,0);
	}
}
