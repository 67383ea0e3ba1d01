// A plain stand-in for the Chartboost SDK, not the SDK: there is no ad network here. Caching an
// interstitial succeeds and raises didCacheInterstitial, unless a test sets networkFails, when it
// raises didFailToLoadInterstitial; showing a cached one prints a line and uses it up.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string location;

		CBLocation(string location) {
			this.location = location;
		}

		public override string ToString() {
			return location;
		}
	}

	public enum CBImpressionError {
		NetworkFailure
	}

	public static class Chartboost {
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static bool networkFails;
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static bool hasInterstitial(CBLocation location) {
			return cached.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location) {
			if (networkFails) {
				if (didFailToLoadInterstitial != null) didFailToLoadInterstitial(location, CBImpressionError.NetworkFailure);
				return;
			}
			cached.Add(location);
			if (didCacheInterstitial != null) didCacheInterstitial(location);
		}

		public static void showInterstitial(CBLocation location) {
			if (cached.Remove(location)) Debug.Log("Chartboost interstitial shown at " + location);
		}
	}
}
