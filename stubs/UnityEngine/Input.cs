// Stands in for Unity's Input: one touch fed by the host (Player.MouseDown/Move/Up), seen as mouse button 0.
namespace UnityEngine {
	public static class Input {
		internal static float x, y;
		internal static bool held;
		internal static int downFrame = -1, upFrame = -1;
		internal static Vector2 press, release;

		// Pixels, y up from the bottom of the screen.
		public static Vector3 mousePosition { get { return new Vector3(x, Screen.height - y, 0); } }

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && downFrame == Player.frame; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && upFrame == Player.frame; }
	}
}
