using UnityEngine;

public class pillMov : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		// 10 units per second left, set every frame; needs a Rigidbody2D.
		gameObject.rigidbody2D.velocity= new  Vector2 (-10,0);
		
		}
}
