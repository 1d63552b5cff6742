/*
 * Draws the edit-mode corner menu with OnGUI: a back-to-menu button, a sound toggle and a
 * clear-decorations button. Leaving and clearing ask for confirmation first. Static show and hide
 * set a shared visible flag that OnGUI checks along with GUI_Share.menuIconVisible. On iOS the
 * alert calls back by method name on this GameObject (backToStartMenu, resetTextureFast,
 * cancelPress). On Android an AndroidDialog raises a "complete" event, handled by
 * backToStartMenuFromEdit or resetTexture, which read the chosen button.
 */
using System.IO;
using UnityEngine;
using UnionAssets.FLE;
using AOT;

public class GUI_Edit : MonoBehaviour {
	/// <summary>
	/// Set in Start, so it stays null until this component has started.
	/// </summary>
	public static GUI_Edit INSTANCE;
	/// <summary>
	/// Static, so it is shared by every instance; show and hide are the only writers.
	/// </summary>
	private static bool visible = false;
	
	void Start(){
		INSTANCE = this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// OnGUI can run more than once a frame; both early returns must pass before anything is drawn.
	/// </summary>
	void OnGUI(){
		if(!visible){
			return;
		}
		
		if(!GUI_Share.menuIconVisible){
			return;
		}

		drawMenu();
		
	}
	
	private void drawMenu(){
		// The texture is drawn first and an empty-labelled button is laid over the same rect, so
		// the image shows and the button catches the tap.
		GUI.DrawTexture(getMenuRect(0), Library.menuTexture);		
		if(GUI.Button(getMenuRect(0), "")){			
			// Closes the shared submenu flag before leaving, so it does not reopen on the next
			// screen.
			Core.SUBMENU_VISIBLE = false;
			SoundClass.INSTANCE.playDrop();
			
						
			if(Application.platform == RuntimePlatform.IPhonePlayer){
				// Callbacks are found on this GameObject by method name, so renaming cancelPress
				// or backToStartMenu breaks this alert.
				Plugin.ShowConfirmAlert("Back to the main menu", "If you leave edit mode, your work will be lost. Are you sure to proceed?", "Cancel", "Leave", gameObject.name, "cancelPress", gameObject.name ,"backToStartMenu");
				
			} else if(Application.platform == RuntimePlatform.Android){
				// The handler removes its own listener, so each dialog triggers it once.
				AndroidDialog dialog = AndroidDialog.Create(gameObject.name, "backToStartMenuFromEdit", "Back to the main menu", "Are you sure?", "Leave", "Cancel");
			    dialog.addEventListener("complete", new DataEventHandlerFunction(backToStartMenuFromEdit));

			} else {
				// Platforms without a native dialog, such as the editor, leave at once without
				// confirming.
				GUI_StartScreen.backToStartMenu();
			}
			
		}
						
		// The icon follows Library.sound: when it is true the button calls stopMenu, otherwise
		// playMenu, and the next pass redraws from the new value.
		if(Library.sound){
			GUI.DrawTexture(getMenuRect(1), Library.soundOnButtonTexture);
			if(GUI.Button(getMenuRect(1), "")){
				//sound off
				SoundClass.INSTANCE.playDrop();
				SoundClass.INSTANCE.stopMenu();
			}
		} else{
			GUI.DrawTexture(getMenuRect(1), Library.soundOffButtonTexture);
			
			if(GUI.Button(getMenuRect(1), "")){
				//sound on
				SoundClass.INSTANCE.playDrop();
				SoundClass.INSTANCE.playMenu();
			}
		}
		
			GUI.DrawTexture(getMenuRect(2), Library.getButtonTexture());
			if(GUI.Button(getMenuRect(2), "")){
				// Every non-iOS platform, including the editor, takes the AndroidDialog branch
				// here.
				if(Application.platform == RuntimePlatform.IPhonePlayer){
						Plugin.ShowConfirmAlert("Clear all decorations", "Are you sure you want to clear all decorations?", "Cancel", "Clear", gameObject.name,"cancelPress",gameObject.name,"resetTextureFast");
				} else {
					AndroidDialog dialog = AndroidDialog.Create(gameObject.name, "resetTexture", "Clear all decorations", "Are you sure you want to clear all decorations?", "Clear", "Cancel");
			    	dialog.addEventListener("complete", new DataEventHandlerFunction(resetTexture));
			    }
			}
	}

	/// <summary>
	/// Id 1 and 2 sit on the top right, id 2 at the corner and id 1 one icon plus 10 pixels left of
	/// it; other ids stack down the left edge. Example with menuIconSize 80, adHeight 0, width
	/// 1024: id 0 gives (10,10), id 1 (844,10), id 2 (934,10).
	/// </summary>
	public Rect getMenuRect(int id){
		if(id == 1)
			return new Rect(Screen.width - Core.menuIconSize*2 - 20, 10+Core.adHeight, Core.menuIconSize, Core.menuIconSize);
		if(id == 2)
			return new Rect(Screen.width - Core.menuIconSize - 10, 10+Core.adHeight, Core.menuIconSize, Core.menuIconSize);
		else
			return new Rect(10, 10 + (Core.menuIconSize+10)*id+Core.adHeight, Core.menuIconSize, Core.menuIconSize);
	}

	
	/// <summary>
	/// Unregisters itself from the dispatching dialog, then casts e.data to AndroidDialogResult;
	/// only POSITIVE returns to the start menu.
	/// </summary>
	private void backToStartMenuFromEdit(CEvent e){
        (e.dispatcher as AndroidDialog).removeEventListener("complete", backToStartMenuFromEdit);
        AndroidDialogResult result = (AndroidDialogResult)(int)e.data;
		if(result == AndroidDialogResult.POSITIVE){
			GUI_StartScreen.backToStartMenu();
		}
	}
	
	/// <summary>
	/// Same pattern as backToStartMenuFromEdit, but a POSITIVE result clears the decorations
	/// instead.
	/// </summary>
	private void resetTexture(CEvent e){
		(e.dispatcher as AndroidDialog).removeEventListener("complete", resetTexture);
        AndroidDialogResult result = (AndroidDialogResult)(int)e.data;
		if(result == AndroidDialogResult.POSITIVE){
			ColorPixer.resetTexture();
		}
	}
	
	/// <summary>
	/// iOS "Clear" callback, found by name.
	/// </summary>
	public void resetTextureFast(){
		ColorPixer.resetTexture();
	}
	
	/// <summary>
	/// iOS "Leave" callback, found by name.
	/// </summary>
	public void backToStartMenu(){
		GUI_StartScreen.backToStartMenu();
	}
	
	/// <summary>
	/// Target of the iOS Cancel button: it does nothing, but the alerts name it, so it must stay
	/// public under this name.
	/// </summary>
	public void cancelPress() {     
		
	}
	
	private void backToColor(){
		ColorPixer.showColorScreen();
	}
	
	private void showShare(){
		// Passes the method name goToShare with this GameObject to GUI_Drawer.showPosition.
		GUI_Drawer.showPosition(0, 0.5f,"goToShare", gameObject, 0);
	}
	
	private void goToShare(){
		ColorPixer.hide();
		ShareScreen.ShowScreen();
	}
	
	/// <summary>
	/// Colour ids 2 and 3 move the drawer to position 1, and every other id moves it to position 3,
	/// in each case with no callback.
	/// </summary>
	public static void setEditType(int colorId){
		if(colorId == 3 || colorId == 2){ 
			GUI_Drawer.showPosition(1, 0.5f,"", null, 0);
		} else {
			GUI_Drawer.showPosition(3, 0.5f,"", null, 0);
		}
	}
	
	public static void show(){
		visible = true;
	}
	
	public static void hide(){
		visible = false;
	}
}
