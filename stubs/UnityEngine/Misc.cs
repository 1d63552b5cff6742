// Stands in for Unity's small services: Time, Application, Screen, QualitySettings, Debug, enums; and the empty AOT namespace.
namespace UnityEngine {
	// Simulated time: 1/60 s a frame.
	public static class Time {
		internal static double now { get { return Player.frame / 60.0; } }

		public static float realtimeSinceStartup { get { return (float)now; } }
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Application {
		public static int targetFrameRate { get; set; } = 60;
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
		public static bool isEditor { get { return false; } }
		public static string persistentDataPath { get; internal set; } = "";

		// Written once the OnGUI pass of this frame is done.
		public static void CaptureScreenshot(string filename) {
			Player.shot = System.IO.Path.Combine(persistentDataPath, filename);
		}

		public static void OpenURL(string url) { Player.Print("url", url); }
	}

	public static class Screen {
		public static int width { get; internal set; } = 768;
		public static int height { get; internal set; } = 1024;
		public static float dpi { get; internal set; }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class QualitySettings {
		public static void SetQualityLevel(int index) { }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public enum TextAnchor { UpperCenter }

	public static class Debug {
		public static void Log(object message) { Player.Print("log", message == null ? "Null" : message.ToString()); }
	}
}

namespace AOT {
	internal class Empty { }
}
