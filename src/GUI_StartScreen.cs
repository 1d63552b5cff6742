using UnityEngine;

/// <summary>
/// The main menu: new cake or gallery. backToStartMenu leads here from edit mode or the gallery.
/// </summary>
public class GUI_StartScreen : MonoBehaviour {

	public Texture2D titleTexture;
	public Texture2D newCakeTexture;
	public Texture2D galleryTexture;

	private static bool visible = false;
	public static GUI_StartScreen INSTANCE;

	void Start(){
		INSTANCE = this;
	}

	void OnGUI(){
		if(!visible){
			return;
		}

		// Fixed places: the drawer is hidden while the main menu shows.
		Rect newCakeRect = new Rect(Screen.width/2 - 148, Screen.height/2, 128, 128);
		Rect galleryRect = new Rect(Screen.width/2 + 20, Screen.height/2, 128, 128);

		GUI.DrawTexture(newCakeRect, newCakeTexture);
		if(GUI.Button(newCakeRect, "")){
			SoundClass.INSTANCE.playDrop();
			hide();
			ModelScreen.show();
		}

		GUI.DrawTexture(galleryRect, galleryTexture);
		if(GUI.Button(galleryRect, "")){
			SoundClass.INSTANCE.playDrop();
			hide();
			Galery.show();
			CameraMove.showModelGallery();
			// GUI_Galery places its buttons below the drawer's top, so the drawer comes up.
			GUI_Drawer.showPosition(2, 0.5f, string.Empty, null, 0);
		}

		float _w = titleTexture.width;
		if(_w > Screen.width) {
			_w = titleTexture.width*0.8f;
		}

		GUI.DrawTexture(new Rect((Screen.width - _w)/2f, 50, _w, 256*_w/512f), titleTexture);
	}

	public static void show(){
		visible = true;
	}

	public static void hide(){
		visible = false;
	}

	public static void backToStartMenu(){
		if(Core.EDIT_MODE){
			// The work is dropped.
			ColorPixer.hide();
			GUI_Drawer_Menu.fastReset();
			GUI_Drawer_Menu.resetSubMenu();
			resetModel();
			ColorScreen.goToStartMenu();
		} else {
			resetModel();
			Galery.goToStartMenu();
		}
		CameraMove.showMenu();
	}

	/// <summary>
	/// The model back to its defaults, so a new cake starts from them.
	/// </summary>
	static void resetModel(){
		Core.reset();
		ColorPixer.resetTexture();
		ModelCore.showModelFast(Core.ACTIVE_MODEL_TYPE);
		ModelCore.showFastZigZag(Core.ZIG_ZAG_COLOR);
		ColorScreen.selectedTexture = 0;
		ColorScreen.selectedCakeTexture = 0;
		ColorScreen.changeTextureFast(0);
		ColorScreen.selectCakeTextureFast(0);
		Library.getGlazeIcon(Core.TIRE_TYPE, 0);
		Library.getGlazeIcon(Core.FULL_TYPE, 0);
		Plate_Core.changeFastPlateModel(Core.ACTIVE_PLATE_MODEL_TYPE);
		Plate_Core.changeFastPlateColor(Core.PLATE_COLOR + 1);
		Models3D.show_model(0, 0);
		Core.CHANGED = false;
		Core.EDITED = false;
	}
}
