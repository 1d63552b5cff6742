/*
 * Gallery viewing screen: draws the drawer background, a left-side menu, previous and next arrows,
 * and a delete button over the current image. ACTIVE is a static latch set after an arrow or
 * delete; while it holds, the arrows ignore presses. Sharing runs as a chain: makeScreen hides the
 * menu and moves the drawer, takeScreen waits and captures, and showShare waits again and hands
 * the image to the platform's share or gallery call. showShare then names hideIcon as the drawer
 * callback that brings the menu back.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class GUI_Galery : MonoBehaviour {
	private static bool _visible;
	private static bool menuVisible;
	/// <summary>
	/// 0 for a social share and 1 for saving to the photo gallery; showShare reads it only off iOS.
	/// </summary>
	private static int shareType;
	/// <summary>
	/// Hides the left menu while a screenshot is prepared; set in makeScreen and cleared in
	/// hideIcon.
	/// </summary>
	private bool menuHide;
	
	/// <summary>
	/// Set after previous, next or delete; nothing in this class clears it.
	/// </summary>
	public static bool ACTIVE;
	
	private static bool menuIconVisible = true;
	private static bool save3dAvalible = true;
	
	public static GUI_Galery INSTANCE;
	
	// Use this for initialization
	void Start () {
		INSTANCE = this;
	}
	
	// Update is called once per frame
	void Update () {
		if(!_visible){
			return;
		}

	}
	
	void OnGUI(){
		if(!_visible){
			return;
		}
		
		// Gallery controls stay hidden while Core.EDIT_MODE is set.
		if(Core.EDIT_MODE){
			return;
		}
		
		// A high depth puts this GUI behind OnGUI code that uses a lower depth.
		GUI.depth = 100;
		
		Rect anchorRect = new Rect(0, GUI_Drawer.getYPos(), 0, 0);
		Rect drawerRect = Library.getDrawerRect();
		// Centres a drawer texture wider than the screen. Example: drawer 1200 wide on a 1024
		// screen gives x = -88. The texture is also lifted 20 pixels above the drawer's y.
		drawerRect.x = anchorRect.x - (drawerRect.width - Screen.width)/2f;
		drawerRect.y = anchorRect.y - 20;
		GUI.DrawTexture(drawerRect, Library.getDrawerTexture());
		drawMenu();
		
		float yPos;
		yPos = GUI_Drawer.getYPos() + Settings.ScaleX(25);
		// Non-retina screens use a smaller offset, 20 scaled units instead of 25.
		if(!Core.RETINA_DETECT){
			yPos = GUI_Drawer.getYPos() + Settings.ScaleX(20);
		}
		
		
		// The previous arrow shows only after the first image, and the next arrow only when
		// another image follows. With 3 images and activeImageId 2, only the previous arrow
		// appears.
		if(Galery.activeImageId > 0){
			GUI.DrawTexture(new Rect(10, yPos+Settings.ScaleX(50) ,Settings.ScaleX(100),Settings.ScaleX(100)), Library.iconPreviousTexture);
			// GUI.Button is evaluated first, so the tap is consumed even when ACTIVE blocks the
			// action.
			if(GUI.Button(new Rect(10, yPos+Settings.ScaleX(50) ,Settings.ScaleX(100),Settings.ScaleX(100)), "") && !ACTIVE){
				SoundClass.INSTANCE.playDrop();
				Galery.INSTANCE.showPrew();
				ACTIVE = true;
			}
		}
		
		if(Galery.activeImageId < GetFiles.galleryImageCount - 1){
			GUI.DrawTexture(new Rect(Screen.width - Settings.ScaleX(110), yPos+Settings.ScaleX(50) ,Settings.ScaleX(100),Settings.ScaleX(100)), Library.iconNextTexture);		
			if(GUI.Button(new Rect(Screen.width - Settings.ScaleX(110), yPos+Settings.ScaleX(50) ,Settings.ScaleX(100),Settings.ScaleX(100)), "") && !ACTIVE){
				SoundClass.INSTANCE.playDrop();
				Galery.INSTANCE.showNext();
				ACTIVE = true;
			}
		}
		
		
		// Recomputed with smaller offsets for the delete button row.
		yPos = GUI_Drawer.getYPos() + Settings.ScaleX(20);
		
		if(!Core.RETINA_DETECT){
			yPos = GUI_Drawer.getYPos() + Settings.ScaleX(15);
		}
		
		// DrawDelete subtracts px from the screen centre after scaling and adds ScaleX(110) to py.
		DrawDelete(50, yPos-Settings.ScaleX(55));
	}
	
	private void DrawTwitter(float px, float py){
		GUI.DrawTexture(new Rect(Screen.width/2 - Settings.ScaleX(px), py ,Settings.ScaleX(100),Settings.ScaleX(100)), Library.twitterButtonTexture);
		if(GUI.Button(new Rect(Screen.width/2 - Settings.ScaleX(px), py ,Settings.ScaleX(100),Settings.ScaleX(100)), "")){
			// Twitter and Facebook both use shareType 0; only DrawScreenShot uses 1.
			shareType = 0;
			SoundClass.INSTANCE.playDrop();			
			makeScreen();
		}
	}
	
	private void DrawFacebook(float px, float py){
		GUI.DrawTexture(new Rect(Screen.width/2 - Settings.ScaleX(px), py ,Settings.ScaleX(100),Settings.ScaleX(100)), Library.facebookButtonTexture);
		if(GUI.Button(new Rect(Screen.width/2 - Settings.ScaleX(px), py ,Settings.ScaleX(100),Settings.ScaleX(100)), "")){
			shareType = 0;
			SoundClass.INSTANCE.playDrop();				
			makeScreen();
		}
	}
	
	private void DrawScreenShot(float px, float py){
		GUI.DrawTexture(new Rect(Screen.width/2 + Settings.ScaleX(px), py ,Settings.ScaleX(100),Settings.ScaleX(100)), Library.screenshotButtonTexture);
		if(GUI.Button(new Rect(Screen.width/2 + Settings.ScaleX(px), py ,Settings.ScaleX(100),Settings.ScaleX(100)), "")){
			shareType = 1;
			SoundClass.INSTANCE.playDrop();
			
			makeScreen();
		}
	}
	
	/// <summary>
	/// On iOS the confirmation calls removeImage by name; the Android dialog is created with the
	/// same method name.
	/// </summary>
	private void DrawDelete(float px, float py){
		GUI.DrawTexture(new Rect(Screen.width/2 - Settings.ScaleX(px), py + Settings.ScaleX(110) ,Settings.ScaleX(100),Settings.ScaleX(100)), Library.trashTexture);
		if(GUI.Button(new Rect(Screen.width/2 - Settings.ScaleX(px), py + Settings.ScaleX(110) ,Settings.ScaleX(100),Settings.ScaleX(100)), "")){
			SoundClass.INSTANCE.playDrop();
			if(Application.platform == RuntimePlatform.IPhonePlayer){
				Plugin.ShowConfirmAlert("Delete from Gallery 3D", "Are you sure you want to delete your donut from the gallery?", "Cancel", "Delete", gameObject.name, "cancelPress", gameObject.name ,"removeImage");	
			} else {
				AndroidDialog dialog = AndroidDialog.Create(gameObject.name, "removeImage", "Delete from Gallery 3D", "Are you sure you want to delete your cake from the gallery?", "Delete", "Cancel");
			}
		}
	}
	
	private void drawMenu(){
		// While a screenshot is in progress the whole menu, options button included, is skipped.
		if(menuHide){ 
			return;
		}
		// When collapsed, only the options button shows; pressing it flips the shared
		// Core.SUBMENU_VISIBLE, so the next pass draws the expanded set.
		if(!Core.SUBMENU_VISIBLE){
			GUI.DrawTexture(getMenuRect(0), Library.optionsTexture);
			
			if(GUI.Button(getMenuRect(0), "")){
				SoundClass.INSTANCE.playDrop();	
				Core.SUBMENU_VISIBLE = !Core.SUBMENU_VISIBLE;
			}
						
			return;
		}
		
		GUI.DrawTexture(getMenuRect(0), Library.optionsOffTexture);
		if(GUI.Button(getMenuRect(0), "")){
			SoundClass.INSTANCE.playDrop();	
			Core.SUBMENU_VISIBLE = !Core.SUBMENU_VISIBLE;
		}
				
		
		GUI.DrawTexture(getMenuRect(1), Library.menuTexture);		
		// Unlike edit mode, leaving the gallery asks for no confirmation.
		if(GUI.Button(getMenuRect(1), "")){			
			Core.SUBMENU_VISIBLE = false;
			SoundClass.INSTANCE.playDrop();
			GUI_StartScreen.backToStartMenu();
		}
						
		if(Library.sound){
			GUI.DrawTexture(getMenuRect(2), Library.soundOnButtonTexture);
			if(GUI.Button(getMenuRect(2), "")){
				//sound off
				SoundClass.INSTANCE.playDrop();
				SoundClass.INSTANCE.stopMenu();
			}
		} else{
			GUI.DrawTexture(getMenuRect(2), Library.soundOffButtonTexture);
			
			if(GUI.Button(getMenuRect(2), "")){
				//sound on
				SoundClass.INSTANCE.playDrop();
				SoundClass.INSTANCE.playMenu();
			}
		}		
	}
	
	/// <summary>
	/// A single column down the left edge: id 0 at y 10 + adHeight, and each next id one icon plus
	/// 10 pixels lower.
	/// </summary>
	public Rect getMenuRect(int id){
		return new Rect(10, 10 + (Core.menuIconSize+10)*id+Core.adHeight, Core.menuIconSize, Core.menuIconSize);
	}	
		
	public void backToStartMenu() {        
		GUI_StartScreen.backToStartMenu();
	} 
	
	public void cancelPress() {        
	} 
	
	/// <summary>
	/// ACTIVE is set before deleting, so the arrows ignore presses while the removal runs.
	/// </summary>
	public void removeImage() {   
		ACTIVE = true;
		Galery.INSTANCE.removeImage();
	}
	
	/// <summary>
	/// The menu is hidden and the drawer flags are changed before takeScreen starts, so the capture
	/// taken 0.5 seconds later sees this state.
	/// </summary>
	public void makeScreen(){
		menuHide = true;
		GUI_Drawer.appIconVisible = true;
		GUI_Drawer.showPosition(0, 0.5f,"", null, 0);
		menuIconVisible = false;
		StartCoroutine(takeScreen());
	}
	
	private IEnumerator takeScreen() {
		// Gives the hidden menu and moved drawer time to be drawn before the capture.
		yield return new WaitForSeconds(0.5f);
		Application.CaptureScreenshot("Screenshot.png");					
		// showShare waits a further 2 seconds before it uses the captured file.
		StartCoroutine(showShare());
	
	}
	
	private IEnumerator showShare() {
		yield return new WaitForSeconds(2f);
		// iOS ignores shareType and always opens the activity sheet with the PNG bytes; the
		// texture is destroyed afterwards because Unity textures are not freed by garbage
		// collection.
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			
			var tex = GetFiles.getScreenShoot();
			var bytes = tex.EncodeToPNG();		
			LSNativeCall.ShowUIActivityVC("Look how cool donut I've made! Get FREE Donut Maker 3D and make donuts now! http://share.example/app", bytes, (uint)bytes.Length, 0);
			Destroy(tex);
		} else if(shareType == 1) {
			// On mobile, a bare capture file name is written under persistentDataPath, which is
			// why that folder is passed with the name.
			AndroidPlugin.screenToGallery(Application.persistentDataPath+"/", "Screenshot.png");
			AndroidPlugin.showToast("Your egg has been added to the photo gallery");
		} else {
			AndroidPlugin.showShare("Happy Easter!","Check out how cool easter egg I've just made. Download Easter Egg 3D Maker right now: http://share.example/app", Application.persistentDataPath+"/", "Screenshot.png");
		}
		
		// hideIcon runs as the drawer callback and shows the menu again; menuIconVisible is
		// restored at once.
		GUI_Drawer.showPosition(2, 0.5f,"hideIcon", gameObject, 0);
		menuIconVisible = true;
	}
	
	public void hideIcon() {
		GUI_Drawer.appIconVisible = false;
		menuHide = false;
	}
	
	public void deleteEgg(){
	}
	
	public static void show(){
		_visible = true;
		// Showing the gallery also reports a "Gallery" view through Plugin.
		Plugin.SendView("Gallery");
	}
	
	public static void hide(){
		_visible = false;
		menuVisible = false;
	}
}
