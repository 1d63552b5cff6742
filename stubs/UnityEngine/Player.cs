// Stands in for Unity's player loop: the host drives frames, touches, screen saves and scene dumps through Player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Player {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frame;
		internal static string shot;

		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string), MethodInfo> lifecycle = new Dictionary<(Type, string), MethodInfo>();

		public static void Configure(int width, int height, float dpi, RuntimePlatform platform, string dataPath) {
			Screen.width = width;
			Screen.height = height;
			Screen.dpi = dpi;
			Application.platform = platform;
			Application.persistentDataPath = dataPath;
			Directory.CreateDirectory(dataPath);
		}

		public static void Print(string source, string text) {
			foreach (string line in (text ?? "").Split('\n')) Console.WriteLine(source + ": " + line.TrimEnd('\r'));
			Console.Out.Flush();
		}

		public static void Frame() {
			for (List<Component> pending = Live(false); pending.Count > 0; pending = Live(false))
				foreach (Component c in pending) {
					if (!Alive(c) || c.started) continue;
					c.started = true;
					Call(c, "Start");
				}
			// No LateUpdate is ever called here, unlike Unity, which calls it after Update each
			// frame.
			foreach (Component c in Live(true)) if (Alive(c)) Call(c, "Update");
			// FixedUpdate runs once per frame, after every Update, while Unity runs its fixed
			// steps before Update, on their own timestep, zero or more times a frame.
			foreach (Component c in Live(true)) if (Alive(c)) Call(c, "FixedUpdate");
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.owner.destroyed) coroutines.Remove(co);
				else if (co.frame < frame && Time.now >= co.until - 1e-6 && !Step(co)) coroutines.Remove(co);
			}
			GUI.Begin();
			foreach (Component c in Live(true)) {
				if (!Alive(c)) continue;
				GUI.depth = c.guiDepth;
				Call(c, "OnGUI");
				c.guiDepth = GUI.depth;
			}
			if (shot != null) GUI.Save(shot);
			shot = null;
			frame++;
		}

		public static void MouseDown(float x, float y) {
			MouseMove(x, y);
			Input.press = new Vector2(x, y);
			Input.held = true;
			Input.downFrame = frame;
		}

		public static void MouseMove(float x, float y) {
			Input.x = x;
			Input.y = y;
		}

		public static void MouseUp(float x, float y) {
			MouseMove(x, y);
			Input.release = new Vector2(x, y);
			Input.held = false;
			Input.upFrame = frame;
		}

		public static void SaveGui(string pngPath) { GUI.Save(pngPath); }

		public static List<string> SceneText() {
			List<string> lines = new List<string>();
			Camera cam = Camera.main;
			lines.Add(cam ? "camera position=" + F(cam.transform.position) + " rotation=" + F(cam.transform.eulerAngles) : "camera (none)");
			foreach (GameObject g in objects) {
				Renderer r = g.renderer;
				if (!g.activeSelf || !r || !r.enabled) continue;
				MeshFilter mf = g.GetComponent<MeshFilter>();
				string s = g.name + " position=" + F(g.transform.position) + " mesh=" + (mf && mf.mesh ? Name(mf.mesh) : "(none)");
				foreach (KeyValuePair<string, Texture> slot in r.material.slots)
					s += " " + slot.Key + "=" + (slot.Value ? Name(slot.Value) : "(none)");
				lines.Add(s);
			}
			return lines;
		}

		static string Name(Object o) { return string.IsNullOrEmpty(o.name) ? "(unnamed)" : o.name; }

		static string F(Vector3 v) {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", v.x, v.y, v.z);
		}

		static bool Alive(Component c) { return !c.destroyed && c.gameObject.activeSelf; }

		static List<Component> Live(bool started) { return components.Where(c => Alive(c) && c.started == started).ToList(); }

		internal static void Call(Component c, string method) {
			(Type, string) key = (c.GetType(), method);
			MethodInfo m;
			if (!lifecycle.TryGetValue(key, out m)) {
				for (Type t = c.GetType(); m == null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					m = t.GetMethod(method, All, null, Type.EmptyTypes, null);
				lifecycle[key] = m;
			}
			if (m != null) Invoke(c, m, null);
		}

		internal static void Invoke(object target, MethodInfo m, object[] args) {
			try { m.Invoke(target, args); }
			catch (Exception e) { Error(e); }
		}

		internal static void Error(Exception e) {
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			// Only the exception's type name and the first line of its message are printed, with
			// no stack trace, while Unity logs the exception with its stack trace.
			Print("error", e.GetType().Name + ": " + e.Message.Split('\n')[0].Trim());
		}

		// One coroutine step; false when it has ended.
		internal static bool Step(Coroutine co) {
			try {
				if (!co.routine.MoveNext()) return false;
			} catch (Exception e) {
				Error(e);
				return false;
			}
			WaitForSeconds w = co.routine.Current as WaitForSeconds;
			co.frame = frame;
			co.until = w != null ? Time.now + w.seconds : 0;
			return true;
		}

		internal static void Send(GameObject g, string method, bool hasArg, object arg) {
			bool received = false;
			foreach (Component c in g.components.ToArray()) {
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo none = null, one = null;
				object value = null;
				for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(All)) {
						if (m.Name != method) continue;
						ParameterInfo[] ps = m.GetParameters();
						if (ps.Length == 0 && none == null) none = m;
						else if (ps.Length == 1 && hasArg && one == null && Fits(ps[0].ParameterType, arg, out value)) one = m;
					}
				if (one == null && none == null) continue;
				received = true;
				if (one != null) Invoke(c, one, new object[] { value });
				else Invoke(c, none, null);
			}
			if (!received) Print("error", "SendMessage " + method + " has no receiver!");
		}

		static bool Fits(Type p, object arg, out object value) {
			value = arg;
			if (arg == null) return !p.IsValueType || Nullable.GetUnderlyingType(p) != null;
			if (p.IsInstanceOfType(arg)) return true;
			if (!IsNumber(p) || !IsNumber(arg.GetType())) return false;
			value = Convert.ChangeType(arg, p, CultureInfo.InvariantCulture);
			return true;
		}

		static bool IsNumber(Type t) {
			TypeCode tc = Type.GetTypeCode(t);
			return t.IsPrimitive && tc >= TypeCode.SByte && tc <= TypeCode.Double;
		}
	}
}
