/*
 * Model-choice screen drawn with OnGUI: two buttons below the drawer select model 1 or 2 through
 * ModelScreen, and a right arrow moves on to the colour screen. A title image is drawn near the
 * top. visible starts true and is static, so the screen draws until hide is called.
 */
using UnityEngine;

public class GUI_ModelScreen : MonoBehaviour {
	
	
	public Texture2D buttonTexture;
	public Texture2D leftTexture;
	public Texture2D rightTexture;	
	public Texture2D titleTexture;
	
	private static bool visible = true;
	public static GUI_ModelScreen INSTANCE;
	
	void Start(){
		INSTANCE = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){
		if(!visible){ 
			return;
		}		
		
		// Clears the button backgrounds on the current skin, so the empty-labelled buttons are
		// invisible and only the drawn textures show.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.focused.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.button.active.background = null;
		
		// Buttons sit 90 pixels below the drawer's y, in fixed 64-pixel sizes.
		float yy = GUI_Drawer.getYPos() + 90;
		
		// The left button ends 30 pixels left of centre and the right one starts 30 pixels right
		// of it, leaving a 60-pixel gap.
		GUI.DrawTexture(new Rect(Screen.width/2 - 94, yy, 64, 64), Library.getButtonTexture());
		GUI.DrawTexture(new Rect(Screen.width/2 + 30, yy, 64, 64), Library.getButtonTexture());
		
		if(GUI.Button(new Rect(Screen.width/2 - 94, yy, 64, 64) , "")){
			ModelScreen.selectModel(1);
		}
		
		if(GUI.Button(new Rect(Screen.width/2 + 30, yy, 64, 64) , "")){
			ModelScreen.selectModel(2);
		}
		
		
		GUI.DrawTexture(new Rect(Screen.width - 64 - 10, yy, 64, 64), rightTexture);
		if(GUI.Button(new Rect(Screen.width - 64 - 10, yy, 64, 64) , "")){
			ModelScreen.showColorScreen();
		}
		
		
		// The title shrinks to 80% only when it is wider than the screen, and its height is half
		// its width. Example: a 1200-wide title on a 1024 screen draws 960 by 480 at x 32.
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
}
