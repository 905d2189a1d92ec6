using UnityEngine;

/// <summary>
/// Both callbacks are empty, so attaching this component changes nothing.
/// </summary>
public class NewBehaviourScript1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
