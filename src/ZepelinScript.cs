using UnityEngine;

public class ZepelinScript : MonoBehaviour {



	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Needs a Rigidbody2D; velocity is reset every frame, so other forces last one frame.
		gameObject.rigidbody2D.velocity= new  Vector2(-12,0);


	} 
}
