using UnityEngine;

public class pillMovRapid : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Fastest drift, 12 units per second, matching ZepelinScript.
		gameObject.rigidbody2D.velocity= new  Vector2(-12,0);



	}
}
