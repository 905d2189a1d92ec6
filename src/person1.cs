/*
 * Reads keys each frame to move and animate the character: W walks, R runs, S backs up, A and D
 * turn, and Space plays jump.
 */
using UnityEngine;

public class person1 : MonoBehaviour {

	private Transform thisTransform;
	private float vel = 0.3f;
	
	// Use this for initialization
	void  Start (){
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void  Update (){
		if(Input.GetKey(KeyCode.W))
		{
			// Moves 0.3 units per frame, or a full unit with R, so speed follows frame rate.
			thisTransform.Translate(Vector3.forward * vel);
			animation.Play("walk");
		}		
		if(Input.GetKeyUp(KeyCode.W))
		{
			animation.Play("idle");
		}		
		if(Input.GetKey(KeyCode.R))
		{
			thisTransform.Translate(Vector3.forward);
			animation.Play("run");
		}		
		if(Input.GetKeyUp(KeyCode.R))
		{
			animation.Play("idle");
		}		
		if(Input.GetKey(KeyCode.D))
		{
			// Turns by vel plus 2, that is 2.3, about up for each held frame.
			thisTransform.Rotate(thisTransform.up * (vel + 2));
		}		
		if(Input.GetKey(KeyCode.A))
		{
			thisTransform.Rotate(thisTransform.up * (-(vel + 2)));
		}		
		if(Input.GetKey(KeyCode.S))
		{
			thisTransform.Translate(Vector3.back * vel);
		}		
		if(Input.GetKeyUp(KeyCode.Space))
		{
			animation.Play("jump");
		}		
	}
}
