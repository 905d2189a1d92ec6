using UnityEngine;

/// <summary>
/// Drifts left at 9 and down at 1 unit per second, reset every frame.
/// </summary>
public class PlanetillaScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Asignamos un velocidad en el eje x
		gameObject.rigidbody2D.velocity = new Vector2(-9,-1);
	}
}
