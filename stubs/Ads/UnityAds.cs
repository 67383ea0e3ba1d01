// A plain stand-in for Unity Ads, not the service: there is no ad network here. A placeholder game
// id never gets ready; an id of digits is ready once initialised. Showing prints a line.
using System.Linq;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static bool ready;

		public static void Initialize(string gameId, bool testMode) {
			ready = gameId.Length > 0 && gameId.All(char.IsDigit);
		}

		public static bool IsReady() {
			return ready;
		}

		public static void Show() {
			Debug.Log("Unity Ads shown");
		}
	}
}
