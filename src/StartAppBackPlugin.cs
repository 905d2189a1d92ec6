using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	void Start(){
		StartAppWrapper.loadAd();
	}

	void Update () {
		#if UNITY_ANDROID
		if (Input.GetKeyUp (KeyCode.Escape)) {
			showAdAndExit ();
		}
		#endif
	}

	private void showAdAndExit() {
		StartAppWrapper.showAdAndExit();
	}

}
