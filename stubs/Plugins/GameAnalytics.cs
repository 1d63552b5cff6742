// Stand-in for the GameAnalytics plugin: design events are printed instead of sent.
using UnityEngine;

namespace GA {
	public static class API {
		public static class Design {
			public static void NewEvent(string eventName) {
				Player.Print("analytics", eventName);
			}
		}
	}
}
