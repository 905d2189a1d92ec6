using UnityEngine;
using StartApp;

public class StartAppHomePlugin : MonoBehaviour {

	void Start(){
		StartAppWrapper.loadAd();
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

}
