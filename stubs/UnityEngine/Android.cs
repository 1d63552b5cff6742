// Stands in for Unity's Android bridge (AndroidJavaObject/Class): only the Java members the game calls; anything else throws.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public class AndroidJavaObject {
		const string Activity = "my.android.game.AdMobUnityActivity";
		readonly string className;
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args) { Run(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Run(methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Run(methodName, args); }
		public T GetStatic<T>(string fieldName) { return Field<T>(fieldName); }
		public T Get<T>(string fieldName) { return Field<T>(fieldName); }

		object Run(string method, object[] a) {
			switch (className + "." + method) {
				case "android.app.Activity.getWindowManager":
					return new AndroidJavaObject("android.view.WindowManager");
				case "android.view.WindowManager.getDefaultDisplay":
					return new AndroidJavaObject("android.view.Display");
				case "android.view.Display.getMetrics":
					Dictionary<string, object> f = ((AndroidJavaObject)a[0]).fields;
					f["density"] = Screen.dpi / 160;
					f["densityDpi"] = (int)Screen.dpi;
					f["heightPixels"] = Screen.height;
					f["widthPixels"] = Screen.width;
					f["scaledDensity"] = Screen.dpi / 160;
					f["xdpi"] = Screen.dpi;
					f["ydpi"] = Screen.dpi;
					return null;
				case Activity + ".showToast":
					Player.Print("toast", (string)a[0]);
					return null;
				case Activity + ".share":
					Player.Print("share", a[0] + " | " + a[1] + " | " + a[2] + " | " + a[3]);
					return null;
				case Activity + ".showAlert":
					Player.Print("dialog", a[2] + " | " + a[3] + " | " + a[4] + " | " + a[5]);
					return null;
			}
			throw new Exception("java.lang.NoSuchMethodError: " + method);
		}

		T Field<T>(string name) {
			object v;
			if (className == "com.unity3d.player.UnityPlayer" && name == "currentActivity") v = new AndroidJavaObject("android.app.Activity");
			else if (!fields.TryGetValue(name, out v)) throw new Exception("java.lang.NoSuchFieldError: " + name);
			return v is T ? (T)v : (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
