using UnityEngine;

/// <summary>
/// Same controls as person1 without jump; needs walk, idle and run clips.
/// </summary>
public class controlcamion : MonoBehaviour {
	
	private Transform thisTrnsform;
	private float vel = 0.3f;
	
	// Use this for initialization
	void  Start (){
		thisTrnsform = transform;
	}
	
	// Update is called once per frame
	void  Update (){
		//Move forward
		if(Input.GetKey(KeyCode.W))
		{
			thisTrnsform.Translate(Vector3.forward * vel);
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
			thisTrnsform.Translate(Vector3.forward);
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
			thisTrnsform.Rotate(thisTrnsform.up * (vel + 2));
		}
		
		//Turn left
		if(Input.GetKey(KeyCode.A))
		{
			thisTrnsform.Rotate(thisTrnsform.up * (-(vel + 2)));
		}
		
		//Move backward
		if(Input.GetKey(KeyCode.S))
		{
			thisTrnsform.Translate(Vector3.back * vel);
		}
	}
}
