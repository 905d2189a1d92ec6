/*
 * Pushes a 2D body upward on key A or a touch, and loads level "5" when it collides or leaves y
 * between -12 and 12.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	
	private Transform ThisTransform;
	public int cronometro;
	public Vector2 velocidad=new Vector2(50,50);
	
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit();
		}
		
		// Held input resets the velocity to (0,20) on every frame.
		if (Input.GetKey (KeyCode.A)|| Input.touchCount>0) 
		{
			rigidbody2D.velocity=new Vector2(0,20);

		}
		// Counts frames, not seconds.
		cronometro++;
		Debug.Log ("cronometro: " + cronometro);
		if (this.gameObject.transform.position.y < -12 || this.gameObject.transform.position.y > 12) 
		{
			Application.LoadLevel("5");
		}
		
	}
	
	
	void Awake(){
		
	}
	void Start(){
		
	}
	
	void Destroy(){
		
	}
	/// <summary>
	/// Any non-trigger 2D collision loads level "5"; the trigger handlers below do nothing.
	/// </summary>
	void OnCollisionEnter2D(Collision2D colision) // colisiones 2D
	{
		Application.LoadLevel("5");
		
		
	}
	void OnCollisionExit2D(Collision2D colision) {
    }
	
	void OnTriggerEnter2D(Collider2D colisionador){
	}
	void OnTriggerExit2D(Collider2D colisionador) {
        
    }
	
}
