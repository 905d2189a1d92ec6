// Plain stand-in of the ad SDK, which is not here: no ads and no network, one line a call saying what
// the SDK would do.
using System;
using UnityEngine;

namespace StartApp {

	public static class StartAppWrapper {
		public static void loadAd () {
			Console.WriteLine ("StartApp: an ad would load");
		}

		public static void showAd () {
			Console.WriteLine ("StartApp: an ad would show");
		}

		public static void showAdAndExit () {
			Console.WriteLine ("StartApp: an ad would show, then the game exits");
			Application.Quit ();
		}

		public static void doHome () {
			Console.WriteLine ("StartApp: the home ad would show");
		}
	}
}
