/*
 * Model page of the edit drawer: two buttons either side of the centre pick the tire or full model
 * type. Each button has a larger icon behind it and a selection overlay when its type is active.
 * Choosing the other type calls ModelCore.showModel directly, except on iOS when Core.EDITED is
 * set. In that case a confirm alert calls showTire or showFull by name, and those clear EDITED,
 * set CHANGED and pass true to showModel.
 */
using UnityEngine;

public class GUI_Model : GUI_MENU
{
	//donut menu props
	private float size = 100;
	private float margin = 20;	
	private float top_margin = 110;
	private float sizeCorect = 100;
	
	void Start(){
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rescaled every frame, replacing the field initialisers.
		size = Settings.ScaleX(156);
		margin = Settings.ScaleX(20);		
		top_margin = Settings.ScaleX(110);
		sizeCorect = Settings.ScaleX(100);
		setXPosition(GUI_Drawer_Menu.getXPos());
	}
	
	void OnGUI(){
		if(!visible|| !Core.EDIT_MODE) return;		
		drawBackground();
		
		Rect rect = getRect();
		// Skips drawing when the page lies more than a screen width away.
		if(rect.x > Screen.width || rect.x < -Screen.width) return;
		
		// The icon is sizeCorect larger than the button and centred on it. Example: size 156,
		// sizeCorect 100, margin 20 on a 1024 page at x 0 puts the button at x 336 and the icon at
		// x 286, 256 wide.
		GUI.DrawTexture(new Rect(rect.x + Screen.width/2 - size - sizeCorect/2f - margin , rect.y + top_margin - sizeCorect/2f, size + sizeCorect, size + sizeCorect), Library.tireGlazeIcon);
		
		if(Core.ACTIVE_MODEL_TYPE == Core.TIRE_TYPE){
			GUI.DrawTexture(new Rect(rect.x + Screen.width/2 - size - margin , rect.y + top_margin, size, size), Library.selectedIcon);
		}
		
		// Taps are ignored while Core.BLOCK marks a drag or Core.blockModelMenu is set.
		if(GUI.Button(new Rect(rect.x + Screen.width/2 - size - margin , rect.y + top_margin, size, size),"") && !Core.BLOCK && !Core.blockModelMenu){
			Advertisement.showAdAfterClick();
			SoundClass.INSTANCE.playDrop();
			
			// Pressing the type already shown only plays the sound and may show an ad.
			if(Core.ACTIVE_MODEL_TYPE != Core.TIRE_TYPE){
				Plugin.SendEventWithCategory("Edit","Model","Set Tire");
				
				// Off iOS the switch happens without asking, even when decorations exist.
				if(Application.platform == RuntimePlatform.IPhonePlayer && Core.EDITED){
					Plugin.ShowConfirmAlert("Clear all decorations", "Are you sure you want to clear all decorations?", "Cancel", "Clear", gameObject.name,"cancelPress",gameObject.name,"showTire");		
				} else {
					ModelCore.showModel(Core.TIRE_TYPE, false);
				}				
			}
			
		}
		
		GUI.DrawTexture(new Rect(rect.x + Screen.width/2 - sizeCorect/2f + margin, rect.y + top_margin - sizeCorect/2f, size + sizeCorect, size + sizeCorect), Library.fullGlazeIcon);
		if(Core.ACTIVE_MODEL_TYPE == Core.FULL_TYPE){
			GUI.DrawTexture(new Rect(rect.x + Screen.width/2 + margin, rect.y + top_margin, size, size), Library.selectedIcon);
		}
		if(GUI.Button(new Rect(rect.x + Screen.width/2 + margin, rect.y + top_margin, size, size) , "") && !Core.BLOCK && !Core.blockModelMenu){				
			Advertisement.showAdAfterClick();
			SoundClass.INSTANCE.playDrop();
			
			if(Core.ACTIVE_MODEL_TYPE != Core.FULL_TYPE){
				Plugin.SendEventWithCategory("Edit","Model","Set Full");
				
				if(Application.platform == RuntimePlatform.IPhonePlayer && Core.EDITED){
					Plugin.ShowConfirmAlert("Clear all decorations", "Are you sure you want to clear all decorations?", "Cancel", "Clear", gameObject.name,"cancelPress",gameObject.name,"showFull");		
				} else {
					ModelCore.showModel(Core.FULL_TYPE, false);
				}		
			}
		}
	}
	
	/// <summary>
	/// Called by name from the iOS alert, so it must stay public under this name.
	/// </summary>
	public void showTire() {
		Core.EDITED = false;
		
		Core.CHANGED = true;
		
		ModelCore.showModel(Core.TIRE_TYPE, true);
	}  
	
	public void showFull() {
		Core.EDITED = false;
		
		Core.CHANGED = true;
		
		ModelCore.showModel(Core.FULL_TYPE, true);
	}
	
}
