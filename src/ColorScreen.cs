/*
 * Drives the donut's color screen. iTween scales the model in and out, and slides it sideways to
 * swap its glaze or inside texture. Static entry points forward to INSTANCE, which Start sets, so
 * they need Start to have run first. A swap slides rootModel left by Core.changeTargetX, jumps it
 * the same distance to the right, changes the texture, then slides it home. available and
 * Core.blockGlazeMenu stay locked until the last slide ends. iTween calls the completion methods
 * by name, so they must keep their names.
 */
using System.Collections;
using UnityEngine;

/** Красящий экран для пончика */
public class ColorScreen : MonoBehaviour
{
	public GameObject rootModel;
	public GameObject donutObject;
	public GameObject donutModel;

	public Texture2D textureType1;
	public Texture2D textureType2;
	public Texture2D textureType3;
	public Texture2D textureType4;
	public Texture2D textureType5;
	public Texture2D textureType6;

	public Texture2D textureType1Full;
	public Texture2D textureType2Full;
	public Texture2D textureType3Full;
	public Texture2D textureType4Full;
	public Texture2D textureType5Full;
	public Texture2D textureType6Full;

	Texture2D glazeTexture;

	public static ColorScreen INSTANCE;

	/// <summary>
	/// This is static, so it keeps its value between screen visits. Asking for the glaze already
	/// stored here does nothing.
	/// </summary>
	public static int selectedTexture = 0;

	Vector3 rootPosition;

	public static int selectedCakeTexture = 0;

	/// <summary>
	/// This is false while a swap or scale-in runs. showTexture and showCakeTexture drop requests
	/// until a completion method sets it back to true.
	/// </summary>
	private bool available = true;
	public static bool visible = false;

	void Start()
	{
		INSTANCE = this;
	}

	public static void selectTexture(int id)
	{
		INSTANCE.showTexture(id);
		Core.CHANGED = true;
	}

	public static void show()
	{
		INSTANCE.showScreen();
	}

	public void showScreen()
	{
		// The mesh collider is taken off for the scale-in. A new one is added in
		// showColorScreenComplete once the scale reaches 1.
		Destroy(donutModel.GetComponent(typeof(MeshCollider)));
		visible = true;

		GUI_ColorScreen.show();

		Hashtable hash = iTween.Hash();
		hash.Clear();

		hash.Add("x", 1);
		hash.Add("y", 1);
		hash.Add("z", 1);
		hash.Add("time", Core.CHANGE_SPEED);
		hash.Add("delay", Core.CHANGE_DELAY);
		hash.Add("oncomplete", "showColorScreenComplete");
		hash.Add("oncompletetarget", gameObject);
		hash.Add("EaseType", "easeOutQuad");

		iTween.ScaleTo(donutObject.gameObject, hash);
	}

	public void showColorScreenComplete()
	{
		Core.blockGlazeMenu = false;
		available = true;
		donutModel.gameObject.AddComponent(typeof(MeshCollider));
	}

	void showTexture(int id)
	{
		// A request made during a swap is dropped, not queued. selectTexture still sets
		// Core.CHANGED even when this returns early.
		if (!available) return;
		if (selectedTexture == id) return;

		selectedTexture = id;
		available = false;
		Core.blockGlazeMenu = true;

		selectedTexture = id;
		// The start position is saved so both later steps can work from it. For example, with x =
		// 0 and changeTargetX = 5, the model slides to -5, jumps to 5, then slides back to 0.
		rootPosition = new Vector3(rootModel.transform.position.x, rootModel.transform.position.y, rootModel.transform.position.z);

		Hashtable hash = iTween.Hash();
		hash.Add("x", rootPosition.x - Core.changeTargetX);
		hash.Add("y", rootPosition.y);
		hash.Add("z", rootPosition.z);
		hash.Add("time", Core.CHANGE_SPEED);
		hash.Add("delay", Core.CHANGE_DELAY);
		hash.Add("oncomplete", "showNewTextureStep1");
		hash.Add("oncompletetarget", gameObject);
		hash.Add("EaseType", "easeInQuad");

		iTween.MoveTo(rootModel.gameObject, hash);
	}

	public void showNewTextureStep1()
	{
		// Jumping to the far side makes the return slide come in from the right instead of
		// reversing the exit.
		rootModel.transform.position = new Vector3(rootPosition.x + Core.changeTargetX, rootPosition.y, rootPosition.z);

		// The selected glaze is recorded at the midpoint of the slide, when the texture actually
		// changes.
		Core.SELECTED_GLAZE = selectedTexture;
		donutModel.renderer.material.mainTexture = Library.getGlaze(selectedTexture, Core.ACTIVE_MODEL_TYPE);

		Hashtable hash = iTween.Hash();
		hash.Add("x", rootPosition.x);
		hash.Add("y", rootPosition.y);
		hash.Add("z", rootPosition.z);
		hash.Add("time", Core.CHANGE_SPEED);
		hash.Add("delay", Core.CHANGE_DELAY);
		hash.Add("oncomplete", "showNewTextureComplete");
		hash.Add("oncompletetarget", gameObject);
		hash.Add("EaseType", "easeInQuad");

		iTween.MoveTo(rootModel.gameObject, hash);
	}

	public void showNewTextureComplete()
	{
		available = true;
		Core.blockGlazeMenu = false;
	}

	/// <summary>
	/// Sets the glaze at once, with no animation, and leaves selectedTexture, available and
	/// Core.CHANGED unchanged.
	/// </summary>
	public static void changeTextureFast(int textureId)
	{
		Core.SELECTED_GLAZE = textureId;
		INSTANCE.donutModel.renderer.material.mainTexture = Library.getGlaze(textureId, Core.ACTIVE_MODEL_TYPE);
	}	

	public static void showColorPixer()
	{
		INSTANCE.showColorPixerScreen();
	}

	void showColorPixerScreen()
	{
		GUI_Drawer.showPosition(0, 0.5f, string.Empty, null, 0);

		Hashtable hash = iTween.Hash();

		hash.Add("x", 1);
		hash.Add("y", 1);
		hash.Add("z", 1);
		hash.Add("time", Core.CHANGE_SPEED);
		hash.Add("delay", Core.CHANGE_DELAY);
		hash.Add("oncomplete", "showColorPixerScreenComplete");
		hash.Add("oncompletetarget", gameObject);
		hash.Add("EaseType", "easeInQuad");

		iTween.ScaleTo(donutObject.gameObject, hash);
	}

	/// <summary>
	/// Runs once the model has scaled to 1. It hides the color-screen GUI and calls
	/// ColorPixer.showColorPixer.
	/// </summary>
	void showColorPixerScreenComplete()
	{
		GUI_ColorScreen.hide();
		ColorPixer.showColorPixer();
	}

	public static void showModelScreen()
	{
		INSTANCE.hideColorScreen();
	}

	void hideColorScreen()
	{
		GUI_Drawer.showPosition(0, 0.5f, string.Empty, null, 0);

		Hashtable hash = iTween.Hash();

		// Scaling to 0 shrinks the model away; hideColorScreenComplete then hands over to
		// ModelScreen.
		hash.Add("x", 0);
		hash.Add("y", 0);
		hash.Add("z", 0);
		hash.Add("time", Core.CHANGE_SPEED);
		hash.Add("delay", Core.CHANGE_DELAY);
		hash.Add("oncomplete", "hideColorScreenComplete");
		hash.Add("oncompletetarget", gameObject);
		hash.Add("EaseType", "easeInQuad");

		iTween.ScaleTo(donutObject.gameObject, hash);
	}

	void hideColorScreenComplete()
	{
		visible = false;

		GUI_ColorScreen.hide();

		ModelScreen.show();
	}

	public static void resetDecalTexture()
	{
	}

	public static void goToStartMenu()
	{
		INSTANCE.backToStart();
	}

	void backToStart()
	{
		// GUI_Drawer is given the handler by name, so goToStart must keep that name.
		GUI_Drawer.showPosition(0, 0.5f, "goToStart", gameObject, 0);
	}

	void goToStart()
	{
		GUI_ColorScreen.hide();
		visible = false;
		GUI_StartScreen.show();
	}

	public static void selectCakeTexture(int id)
	{
		INSTANCE.showCakeTexture(id);
		Core.CHANGED = true;
	}

	void showCakeTexture(int id)
	{
		if (!available) return;
		if (selectedCakeTexture == id) return;

		selectedCakeTexture = id;
		available = false;
		
		Core.blockGlazeMenu = true;

		rootPosition = new Vector3(rootModel.transform.position.x, rootModel.transform.position.y, rootModel.transform.position.z);

		Hashtable hash = iTween.Hash();
		hash.Add("x", rootPosition.x - Core.changeTargetX);
		hash.Add("y", rootPosition.y);
		hash.Add("z", rootPosition.z);
		hash.Add("time", Core.CHANGE_SPEED);
		hash.Add("delay", Core.CHANGE_DELAY);
		hash.Add("oncomplete", "showNewCakeTextureStep1");
		hash.Add("oncompletetarget", gameObject);
		hash.Add("EaseType", "easeInQuad");

		iTween.MoveTo(rootModel.gameObject, hash);
	}

	public void showNewCakeTextureStep1()
	{
		rootModel.transform.position = new Vector3(rootPosition.x + Core.changeTargetX, rootPosition.y, rootPosition.z);

		// The inside texture is taken from Core.CAKE_COLOR, not from the id passed to
		// showCakeTexture, so that value must already be set when this step runs.
		donutModel.renderer.material.SetTexture("_InsideTex", Library.getCake(Core.CAKE_COLOR, Core.ACTIVE_MODEL_TYPE));

		Hashtable hash = iTween.Hash();
		hash.Add("x", rootPosition.x);
		hash.Add("y", rootPosition.y);
		hash.Add("z", rootPosition.z);
		hash.Add("time", Core.CHANGE_SPEED);
		hash.Add("delay", Core.CHANGE_DELAY);
		hash.Add("oncomplete", "showNewTextureComplete");
		hash.Add("oncompletetarget", gameObject);
		hash.Add("EaseType", "easeInQuad");

		iTween.MoveTo(rootModel.gameObject, hash);
	}

	/// <summary>
	/// Sets Core.CAKE_COLOR and the inside texture at once, with no slide, and leaves
	/// selectedCakeTexture unchanged.
	/// </summary>
	public static void selectCakeTextureFast(int textureId)
	{
		Core.CAKE_COLOR = textureId;
		INSTANCE.donutModel.renderer.material.SetTexture("_InsideTex", Library.getCake(Core.CAKE_COLOR, Core.ACTIVE_MODEL_TYPE));
	}
}
