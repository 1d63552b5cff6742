// Stands in for Unity's PlayerPrefs (a "key=value" file in the data folder) and Resources (files beside the program).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		static Dictionary<string, string> prefs;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		// Read on first use, so the host's Configure comes first.
		static Dictionary<string, string> Prefs {
			get {
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath)) {
						int i = line.IndexOf('=');
						if (i >= 0) prefs[line.Substring(0, i)] = line.Substring(i + 1);
					}
				return prefs;
			}
		}

		static string Get(string key) {
			string v;
			return Prefs.TryGetValue(key, out v) ? v : null;
		}

		static void Set(string key, string value) {
			Prefs[key] = value;
			Save();
		}

		public static int GetInt(string key, int defaultValue = 0) {
			int v;
			return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "") { return Get(key) ?? defaultValue; }

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

		public static void Save() { File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "=" + p.Value)); }
	}

	// Reads <program folder>/Resources/<path>.png or .wav; each path is loaded once.
	public static class Resources {
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) {
			Object o;
			if (cache.TryGetValue(path, out o)) return o;
			string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) {
				Texture2D t = new Texture2D(0, 0);
				t.LoadImage(File.ReadAllBytes(file + ".png"));
				o = t;
			} else if (File.Exists(file + ".wav")) {
				o = new AudioClip();
			} else {
				return null;
			}
			o.name = path;
			cache[path] = o;
			return o;
		}

		public static void UnloadAsset(Object assetToUnload) {
			foreach (string key in cache.Where(p => p.Value == assetToUnload).Select(p => p.Key).ToList()) cache.Remove(key);
		}
	}
}
