using UnityEngine;

/// <summary>
/// The colour screen's arrows: back to the model screen, or on to edit mode.
/// </summary>
public class GUI_ColorScreen : MonoBehaviour {

	public Texture2D leftTexture;
	public Texture2D rightTexture;

	private static bool visible = false;
	public static GUI_ColorScreen INSTANCE;

	void Start(){
		INSTANCE = this;
	}

	void OnGUI(){
		if(!visible){
			return;
		}

		float yy = GUI_Drawer.getYPos() + 90;

		GUI.DrawTexture(new Rect(10, yy, 64, 64), leftTexture);
		if(GUI.Button(new Rect(10, yy, 64, 64), "")){
			ColorScreen.showModelScreen();
		}

		GUI.DrawTexture(new Rect(Screen.width - 64 - 10, yy, 64, 64), rightTexture);
		if(GUI.Button(new Rect(Screen.width - 64 - 10, yy, 64, 64), "")){
			ColorScreen.showColorPixer();
		}
	}

	public static void show(){
		visible = true;
	}

	public static void hide(){
		visible = false;
	}
}
