/*
 * Moves a 2D body every frame at velocidad scaled per axis by direccion, and logs each collision
 * it enters.
 */
using UnityEngine;

public class Pac : MonoBehaviour {

	public Vector2 velocidad = new Vector2(5,5);
	public Vector2 direccion = new Vector2(-1,0);
	private Vector2 movimiento;
	// Update is called once per frame
	void Update () {
		// Per-axis product: the defaults (5,5) and (-1,0) give (-5,0), so the body moves left.
		movimiento = new Vector2 (velocidad.x * direccion.x, 
		                          velocidad.y * direccion.y);
		rigidbody2D.velocity = movimiento;
	}

	void OnCollisionEnter2D (Collision2D collision)
	{
		Debug.Log ("Colision");
	}

	void FixedUpdate()
	{

	}
}
