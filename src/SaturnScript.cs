using UnityEngine;

/// <summary>
/// Velocity is reset every frame, so collisions never change its leftward drift.
/// </summary>
public class SaturnScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Asignamos un velocidad en el eje x
		gameObject.rigidbody2D.velocity = new Vector2(-7,0);
	}
}
