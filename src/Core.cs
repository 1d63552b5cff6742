/*
 * Keeps the program's shared state in static fields that screens read and write, such as model and
 * plate types, selected colors, menu locks and animation timing. On Start it caps the frame rate
 * at 60 and keeps the screen awake. It then sets the ad height from the Android display density,
 * checks for a high-dpi screen, scales the menu icon size, and restores stars and settings.
 * Helpers map the string model and plate types to int ids and back, and Load wraps Resources.Load.
 */
using UnityEngine;

/** Основной класс, хранит конфигурацию и выполняет главные алогоритмы программы*/
public class Core : MonoBehaviour
{
	public static bool MENU_VISIBLE = false;

	public static string BRUSH_TYPE = "POINT";
	public static string ACTIVE_SCREEN = "MODEL";
	public static int SELECTED_GLAZE = 0;
	public static int INIT_GLAZE = 0;

	public static bool SUBMENU_VISIBLE = false;

	public static float yStepHeight = 222;

	public static string FULL_TYPE = "FULL";

	public static string TIRE_TYPE = "TIRE";

	public static string PLATE_SIMPLE_TYPE = "SIMPLE";
	public static string PLATE_SPINNED_TYPE = "SPINNED";
	public static string PLATE_OCTAGON_TYPE = "OCTAGON";
	public static string PLATE_FLOWER_TYPE = "FLOWER";

	public static string PLATE_TYPE_TEXTURE = "TEXTURE";
	public static string PLATE_TYPE_COLOR = "COLOR";

	public static string ACTIVE_MODEL_TYPE = TIRE_TYPE;
	public static string ACTIVE_PLATE_MODEL_TYPE = PLATE_SPINNED_TYPE;
	public static string ACTIVE_PLATE_TYPE = PLATE_TYPE_TEXTURE;

	public static int GLAZE_COLOR = 0;
	public static int CAKE_COLOR = 0;
	public static int ZIG_ZAG_COLOR = 0;
	public static int PLATE_COLOR = 0;	

	public static int ACTIVE_ALPHABET_CHAR = 0;
	public static int ACTIVE_SAMPLE = 0;
	public static int ACTIVE_SAMPLE_1 = 0;

	public static int ACTIVE_MODEL3D_1 = 0;
	public static int ACTIVE_MODEL3D_2 = 0;

	public static bool BLOCK = false;
	public static bool EDIT_MODE = false;
	public static bool DRAW_MODE = false;

	/// <summary>
	/// This is the duration in seconds of each iTween step. With a zero delay, a two-step slide in
	/// ColorScreen lasts 0.7 s.
	/// </summary>
	public static float CHANGE_SPEED = 0.35f;
	public static float CHANGE_DELAY = 0;

	public static float yLockSize = 40;

	public static bool EDITED = false;

	public static bool CHANGED = false;

	public static float changeTargetX = 5;

	/// <summary>
	/// The default of 180 is kept unless DetectAdHeight finds an Android densityDpi of at least
	/// 120.
	/// </summary>
	public static float adHeight = 180;

	public static float menuIconSize = 80;

	public static bool galleryButtonBlock = false;

	public static float ScaleX = 0;
	public static float ScaleY = 0;

	public static float retinaMultiplier = 1;
	public static float retinaScale = 1;
	public static bool RETINA_DETECT = false;

	void Start()
	{
		Application.targetFrameRate = 60;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		DetectAdHeight();

		Core.ScaleX = 1.0f;
		Core.ScaleY = 1.0f;

		RETINA_TEST();

		// The 80 px icon size is scaled afresh, so a second Start does not scale it again.
		Core.menuIconSize = Settings.ScaleX(80);


		Stars_Settings.RestoreStars();
		Settings.GetSettings();
	}

	void DetectAdHeight()
	{

		if (Application.platform == RuntimePlatform.Android)
		{
			AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			// Reads the default display's DisplayMetrics through the Java bridge, starting from
			// the current activity's window manager.
			AndroidJavaClass jclassDM = new AndroidJavaClass("android.util.DisplayMetrics"); AndroidJavaObject metrics = new AndroidJavaObject("android.util.DisplayMetrics"); AndroidJavaObject activity = jclass.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject windowManager = activity.Call<AndroidJavaObject>("getWindowManager");
			AndroidJavaObject display = windowManager.Call<AndroidJavaObject>("getDefaultDisplay");
			display.Call("getMetrics", metrics);
			float density = metrics.Get<float>("density");
			int dpi = metrics.Get<int>("densityDpi");
			int height = metrics.Get<int>("heightPixels");
			int width = metrics.Get<int>("widthPixels");
			float scaledDensity = metrics.Get<float>("scaledDensity");
			float xdpi = metrics.Get<float>("xdpi");
			float ydpi = metrics.Get<float>("ydpi");

			float widthInches = width / xdpi;
			float heightInches = height / ydpi;
			float diagonalInches = Mathf.Sqrt(widthInches * widthInches + heightInches * heightInches);

			Advertisement.INSTANCE.initADD(false);
			// The checks run in rising order and each one overwrites the last, so the highest
			// threshold reached wins. For example, 320 dpi sets 47.5, then 60, then 90, then 120.
			if (dpi >= 120)
			{
				adHeight = 47.5f;
			}
			if (dpi >= 160)
			{
				adHeight = 60f;
			}
			if (dpi >= 240)
			{
				adHeight = 90f;
			}
			if (dpi >= 320)
			{
				adHeight = 120f;
			}
			if (dpi >= 400)
			{
				adHeight = 180f;
			}
		}
	}
	void Update()
	{
	}	

	static float startTime = 0;
	static float lastTime = 0;

	/// <summary>
	/// Maps the plate type to 1 to 4, and anything else to 0. getPlateTypeId turns unknown ids into
	/// the simple plate, so 0 comes back as SIMPLE.
	/// </summary>
	public static int getIntPlateTypeId()
	{
		if (ACTIVE_PLATE_MODEL_TYPE == PLATE_SIMPLE_TYPE)
		{
			return 1;
		}
		else if (ACTIVE_PLATE_MODEL_TYPE == PLATE_SPINNED_TYPE)
		{
			return 2;
		}
		else if (ACTIVE_PLATE_MODEL_TYPE == PLATE_OCTAGON_TYPE)
		{
			return 3;
		}
		else if (ACTIVE_PLATE_MODEL_TYPE == PLATE_FLOWER_TYPE)
		{
			return 4;
		}
		return 0;
	}

	public static string getPlateTypeId(int type)
	{
		if (type == 1)
		{
			return PLATE_SIMPLE_TYPE;
		}
		else if (type == 2)
		{
			return PLATE_SPINNED_TYPE;
		}
		else if (type == 3)
		{
			return PLATE_OCTAGON_TYPE;
		}
		else if (type == 4)
		{
			return PLATE_FLOWER_TYPE;
		}
		return PLATE_SIMPLE_TYPE;
	}

	/// <summary>
	/// Model types follow the same pattern: TIRE is 1, FULL is 2 and others are 0. getModelTypeId
	/// turns any id other than 2 into TIRE.
	/// </summary>
	public static int getIntModelTypeId()
	{
		if (ACTIVE_MODEL_TYPE == TIRE_TYPE)
		{
			return 1;
		}
		else if (ACTIVE_MODEL_TYPE == FULL_TYPE)
		{
			return 2;
		}
		return 0;
	}

	public static string getModelTypeId(int type)
	{
		if (type == 1)
		{
			return TIRE_TYPE;
		}
		else if (type == 2)
		{
			return FULL_TYPE;
		}
		return TIRE_TYPE;
	}

	/// <summary>
	/// Fields not listed here, such as CAKE_COLOR, SELECTED_GLAZE and the menu locks, keep their
	/// current values.
	/// </summary>
	public static void reset()
	{
		ACTIVE_MODEL_TYPE = TIRE_TYPE;
		ACTIVE_PLATE_MODEL_TYPE = PLATE_SPINNED_TYPE;
		ACTIVE_PLATE_TYPE = PLATE_TYPE_TEXTURE;
		GLAZE_COLOR = 0;
		ZIG_ZAG_COLOR = 0;
		PLATE_COLOR = 0;
		ACTIVE_ALPHABET_CHAR = 0;
		ACTIVE_SAMPLE = 0;
		ACTIVE_SAMPLE_1 = 0;
	}

	public static bool blockModelMenu = false;
	public static bool blockGlazeMenu = false;
	public static bool blockPlateMenu = false;
	public static bool blockPlateColorMenu = false;
	public static bool blockZigzagMenu = false;

	/// <summary>
	/// Returns whatever Resources.Load gives, which is null when nothing is found at the path.
	/// Timing is taken only for a found object.
	/// </summary>
	public static Object Load(string path)
	{
		startDebugTime();
		Object obj = Resources.Load(path);
		if (obj)
		{
			debugTime("time " + path);
		}
		return obj;
	}

	static void startDebugTime()
	{
		startTime = Time.realtimeSinceStartup;
		lastTime = startTime;
	}

	/// <summary>
	/// With last set to true the time is measured from the previous call, otherwise from
	/// startDebugTime. Either way, lastTime moves to the current time.
	/// </summary>
	static void debugTime(string caption = "", bool last = true)
	{
		float time = Time.realtimeSinceStartup - startTime;
		if (last)
		{
			time = Time.realtimeSinceStartup - lastTime;
		}
		lastTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Screens over 200 dpi get a retinaMultiplier of 2 and quality level 0. Screen.dpi is 0 when
	/// Unity cannot tell, which leaves the defaults in place.
	/// </summary>
	public static void RETINA_TEST()
	{
		if (Screen.dpi > 200)
		{
			retinaMultiplier = 2;
			retinaScale = 1;
			QualitySettings.SetQualityLevel(0);
		}
	}
}
