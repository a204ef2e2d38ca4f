// Plain stand-ins for the ad services (Unity Ads, Chartboost, StartApp and the ad network loader): they print what they would show and reach no network.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static bool initialized;

		public static void Initialize (string gameId) {
			Console.WriteLine ("Unity Ads: initialised for " + gameId);
			initialized = true;
		}

		public static bool isReady () {
			return initialized;
		}

		public static void Show () {
			Console.WriteLine ("Unity Ads: shows an ad");
		}
	}
}

namespace ChartboostSDK {

	public enum CBLocation { Default }

	public static class CBExternal {
		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost: shows an interstitial at " + location);
		}
	}
}

public class StartAppShowScript : MonoBehaviour {
	public void ShowStartAppInterstitial () {
		print ("StartApp: shows an interstitial");
	}
}

public static class AdNetwork {
	public static void loadAdNetwork () {
		Console.WriteLine ("ad networks loaded");
	}
}
