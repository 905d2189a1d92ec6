using UnityEngine;

/// <summary>
/// Same controls as person1 without jump; needs walk, idle and run clips.
/// </summary>
public class controlcamion : MonoBehaviour {
	
	private Transform thisTransform;
	private float vel = 0.3f;
	
	// Use this for initialization
	void  Start (){
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void  Update (){
		//Move forward
		if(Input.GetKey(KeyCode.W))
		{
			thisTransform.Translate(Vector3.forward * vel);
			animation.Play("walk");
		}
		
		//Stop moving
		if(Input.GetKeyUp(KeyCode.W))
		{
			animation.Play("idle");
		}
		
		//Move faster
		if(Input.GetKey(KeyCode.R))
		{
			// With W also held this moves 1.3 units per frame and run overrides walk.
			thisTransform.Translate(Vector3.forward);
			animation.Play("run");
		}
		
		//Stop moving faster
		if(Input.GetKeyUp(KeyCode.R))
		{
			animation.Play("idle");
		}
		
		//Turn right
		if(Input.GetKey(KeyCode.D))
		{
			// vel + 2 gives 2.3 degrees per frame; A turns by the same amount negated.
			thisTransform.Rotate(thisTransform.up * (vel + 2));
		}
		
		//Turn left
		if(Input.GetKey(KeyCode.A))
		{
			thisTransform.Rotate(thisTransform.up * (-(vel + 2)));
		}
		
		//Move backward
		if(Input.GetKey(KeyCode.S))
		{
			thisTransform.Translate(Vector3.back * vel);
		}
	}
}
