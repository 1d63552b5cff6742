/*
 * Shows the share panel, whose one centered button adds the current work to the 3D gallery, and
 * runs a timed screenshot-and-share sequence. The button is live only while Core.CHANGED or
 * Core.EDITED is set. In the editor it saves directly. On iPhone a native confirm alert calls back
 * save3d by GameObject name, and on other platforms an Android dialog does. Outside the editor,
 * save3d clears both flags, so the inactive texture is drawn until the next change. makeScreen2
 * chains two coroutines: wait, capture, wait, share, then restore the drawer.
 */
using UnityEngine;
using System.Collections;


public class GUI_Share : GUI_MENU {

	static bool menuVisible = false;
	
	static int shareType = 0;
	
	public static GUI_Share INSTANCE;

	public static bool menuIconVisible = true;
	static bool save3dAvalible = true;

	
	void Start () {
		// INSTANCE is only assigned here, so it stays null for callers that run before this object
		// starts.
		INSTANCE = this;
	}
	
	void Update () {
			setXPosition(GUI_Drawer_Menu.getXPos());
	}
	
	void OnGUI()
	{
		if(!visible)
			return;

		Rect boxRectangle = getRect();
        float offsetY = boxRectangle.y + Settings.ScaleX(75f);

		drawBackground();

		
		if( Core.CHANGED || Core.EDITED ){
			float marginRate = 60f;

            // The texture and the button use the same rect: centered at half the screen minus half
            // the scaled width of 100, and 60 scaled units below offsetY.
            GUI.DrawTexture(new Rect(boxRectangle.x + Screen.width / 2 - Settings.ScaleX(100) / 2, offsetY + Settings.ScaleX(marginRate), Settings.ScaleX(100), Settings.ScaleX(100)), Library.gallery3DButtonTexture);
				
			if(GUI.Button(new Rect(boxRectangle.x + Screen.width/2-Settings.ScaleX(100)/2, offsetY + Settings.ScaleX(marginRate), Settings.ScaleX(100), Settings.ScaleX(100)) , "") && !Core.BLOCK)
			{
                SoundClass.INSTANCE.playDrop();
                if(Application.isEditor){
                    save3d("");
                }else if(Application.platform == RuntimePlatform.IPhonePlayer){
                    Plugin.SendEventWithCategory("Edit", "Share", "Press Add To Gallery 3D");
                    // The alert calls methods on this GameObject by name, so "cancelPress" and
                    // "save3d" must keep matching the method names here.
                    Plugin.ShowConfirmAlert("Add to Gallery 3D", "Would you like to add your donut to the gallery?", "Cancel", "Add", gameObject.name, "cancelPress", gameObject.name, "save3d");
                }else{
                    AndroidDialog.Create(gameObject.name,"save3d", "Add to Gallery 3D", "Would you like to add your cake to the gallery?", "Add", "Cancel");
                }
			}
			
		}else{
			float marginRate = 60f;

            if (Library.gallery3DinactiveButtonTexture) {
                GUI.DrawTexture(new Rect(boxRectangle.x + Screen.width / 2 - Settings.ScaleX(100) / 2, offsetY + Settings.ScaleX(marginRate), Settings.ScaleX(100), Settings.ScaleX(100)), Library.gallery3DinactiveButtonTexture);
            }
		}
	}

    public void cancelPress(){
		Plugin.SendEventWithCategory("Edit", "Share", "Press Cancel \"Add To Gallery 3D\"");
	}

	public void confirmPress(){
	}
	
	public void backToMenu(){
		ShareScreen.goToStartMenu();
	}
	
	public void makeScreen2(){
		GUI_Drawer.appIconVisible = true;
		GUI_Drawer.showPosition(0, 0.5f);
		menuIconVisible = false;
		
		StartCoroutine(takeScreen());
		
	}
	
	IEnumerator takeScreen() {
		// The half-second wait matches the 0.5 duration passed to showPosition, so the drawer has
		// moved before the capture.
		yield return new WaitForSeconds(0.5f);
		// CaptureScreenshot writes the file at the end of the frame, which is why showShare waits
		// again before the file is read.
		Application.CaptureScreenshot("Screenshot.png");
		
		StartCoroutine(showShare());
		
	}
	
	IEnumerator showShare() {
		yield return new WaitForSeconds(2f);
		
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			Texture2D tex = GetFiles.getScreenShoot();
			// The encoded PNG bytes and their length go to the native share view, and the texture
			// is destroyed afterwards to release it.
			byte[] bytes = tex.EncodeToPNG();
			LSNativeCall.ShowUIActivityVC("Look how cool donut I've made! Get FREE Donut Maker 3D and make donuts now! http://download.example/app", bytes, (uint)bytes.Length, 0);
			Destroy(tex);
		}else if(shareType == 1){
			AndroidPlugin.screenToGallery(Application.persistentDataPath+"/", "Screenshot.png");
			AndroidPlugin.showToast("Your egg has been added to the photo gallery");
		}
		else
		    AndroidPlugin.showShare (
			"Happy Easter!", 
			"Check out how cool easter egg I've just made. Download Easter Egg 3D Maker right now: http://download.example/app", 
			AndroidPlugin.LAST_SCREEN_DIR_NAME, 
			AndroidPlugin.LAST_SCREEN_FILE_NAME);
		
		// Moves the drawer back and, when it finishes, has hideIcon invoked on this GameObject by
		// name.
		GUI_Drawer.showPosition(3, 0.5f, "hideIcon", gameObject);
		menuIconVisible = true;
	}

	public void confirmAddToPhotoGallery(){
	}

	public void hideIcon(){
		GUI_Drawer.appIconVisible = false;
	}

    /// <summary>
    /// The default parameter lets the button call this directly, while native callbacks can pass a
    /// message string, which is ignored.
    /// </summary>
    public void save3d(string m=""){
        // The editor path only saves and leaves the change flags set.
        if(Application.isEditor){
            Gallery.Save();
            return;
        }
        Plugin.SendEventWithCategory("Edit", "Share", "Press Save \"Add To Gallery 3D\"");

		save3dAvalible = false;

		Core.CHANGED = false;
		Core.EDITED = false;

        Gallery.Save();
        AndroidPlugin.showToast("Your cake has been added to the Gallery 3D");
	}
	
	public static void show(){
		save3dAvalible = true;
	}
	
	public static void hide(){
		menuVisible = false;
	}

}
