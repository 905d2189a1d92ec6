using UnityEngine;
using StartApp;

public class StartAppBackAndHomePlugin : MonoBehaviour {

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

	void OnApplicationPause(bool pauseStatus) {
		#if UNITY_ANDROID		
		if (pauseStatus) {
			StartAppWrapper.doHome();
		} else{
			StartAppWrapper.loadAd();
		}
		#endif
	}

	private void showAdAndExit() {
		StartAppWrapper.showAdAndExit();
	}

}
