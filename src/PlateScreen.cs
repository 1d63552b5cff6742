/*
 * Drives the plate screen by scaling the donut object. Showing scales it up to full size. Picking
 * a texture scales it down, swaps the plate's main texture once it has vanished and scales it back
 * up. Leaving scales it down and then opens the colour screen. The static entry points forward to
 * the instance stored in Start, so Start must run before any of them. The available flag stays
 * false from the start of an animation until its iTween completion callback, which iTween finds by
 * method name on this gameObject.
 */
using UnityEngine;
using System.Collections;

public class PlateScreen : MonoBehaviour {

	public GameObject donutObject;
	public GameObject plateObject;
	public Texture2D textureType1,textureType2,textureType3;
	/// <summary>
	/// Set true only when the show animation completes.
	/// </summary>
	public static bool visible=false;
	public static PlateScreen INSTANCE;
	bool available=true;
	/// <summary>
	/// Starts at 1, so choosing texture 1 before any other choice is ignored as already selected.
	/// </summary>
	int selectedTexture=1;

	void Start(){
		INSTANCE=this;
	}


	/*Static*/
	public static void selectTexture(int id){
			INSTANCE.showTexture(id);
	}

	public static void show(){
			INSTANCE.showScreen();
	}

	void showScreen(){
		if(!available) return;
		available=false;
		showPlate();
	}

	public void showPlate(){
		plateObject.renderer.enabled=true;
		Hashtable args = iTween.Hash();
		args.Add("x",1);
		args.Add("y",1);
		args.Add("z",1);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "showPlateComplete");
		args.Add("oncompletetarget", gameObject);
		args.Add("EaseType", "easeOutQuad");
		iTween.ScaleTo(donutObject.gameObject, args);
	}

	public void showPlateComplete()
	{
		available=true;
		visible=true;
		GUI_Drawer.showPosition(1, 0.5f, string.Empty, null, 0.0f);
		GUI_PlateScreen.show();
	}

	void showTexture(int id){
		if(!available) return;
		// Choosing the current texture returns before available is touched, so no tween starts and
		// the screen stays usable.
		if(selectedTexture==id) return;
		selectedTexture=id;
		available=false;
		selectedTexture=id;
		Hashtable args = iTween.Hash();
		args.Add("x",0);
		args.Add("y",0);
		args.Add("z",0);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "showNewTexture");
		args.Add("oncompletetarget", gameObject);
		args.Add("EaseType", "easeInQuad");
		iTween.ScaleTo(donutObject.gameObject, args);
	}

	public void showNewTexture(){
		// An id outside 1 to 3 keeps the old texture, but the scale-up still runs and still clears
		// available.
		switch(selectedTexture){
		case 1:
			plateObject.renderer.material.mainTexture=textureType1;
		break;
		case 2:
			plateObject.renderer.material.mainTexture=textureType2;
		break;
		case 3:
			plateObject.renderer.material.mainTexture=textureType3;
		break;
		}
		Hashtable args = iTween.Hash();
		args.Add("x",1);
		args.Add("y",1);
		args.Add("z",1);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "showNewTextureComplete");
		args.Add("oncompletetarget", gameObject);
		args.Add("EaseType", "easeOutQuad");
		iTween.ScaleTo(donutObject.gameObject, args);
	}

	/// <summary>
	/// Last step of a texture change: the screen accepts new requests again.
	/// </summary>
	public void showNewTextureComplete(){
		available=true;
	}

	/*Color Screen*/

	public static void showColorScreen(){
		INSTANCE.hidePlateScreen();
	}

	void hidePlateScreen(){
		GUI_Drawer.showPosition(0, 0.5f, string.Empty, null, 0.0f);
		Hashtable args = iTween.Hash();
		args.Add("x",0);
		args.Add("y",0);
		args.Add("z",0);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "hidePlateScreenComplete");
		args.Add("oncompletetarget", gameObject);
		args.Add("EaseType", "easeInQuad");
		iTween.ScaleTo(donutObject.gameObject, args);
	}

	/// <summary>
	/// Runs after the donut has shrunk to zero scale, so the plate screen's GUI and the plate
	/// vanish before the colour screen opens.
	/// </summary>
	public void hidePlateScreenComplete()
	{
		GUI_PlateScreen.hide();
		plateObject.renderer.enabled=false;
		ColorScreen.show();
	}
}
