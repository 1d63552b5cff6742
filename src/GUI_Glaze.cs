/*
 * Glaze colour page of the edit drawer: draws a preview of the current model's glaze with a 4 by 2
 * grid of colour cells over it. Update rescales sizes every frame and follows the drawer's
 * horizontal offset. Each cell is either locked, where a press asks Stars_Settings to unlock it,
 * or selectable. Selecting a cell sets Core.GLAZE_COLOR, updates the texture and icons, and logs
 * an event.
 */
using UnityEngine;

public class GUI_Glaze : GUI_MENU
{
	private float marginX;
	private float marginY;	
	private float sizeX = 157;
	private float sizeY = 147;
	private float top_margin = 20;
	
	void Start(){
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rescaled every frame, so the field initialisers only hold until the first Update.
		sizeX = Settings.ScaleX(157);
		sizeY = Settings.ScaleX(147);
		marginX = 0;
		marginY = 0;		
		top_margin = 20;

		setXPosition(GUI_Drawer_Menu.getXPos());
	}
	
	void OnGUI(){
		if(!visible || !Core.EDIT_MODE) return;		
		drawBackground();
		drawButtons();
	}
	
	private void drawButtons(){
		int numX  = 4;
		int numY = 2;		
		
		// Centres the preview horizontally within this page's rect, and vertically in the drawer
		// height below top_margin.
		float xPos = getRect().x + (Screen.width - Settings.ScaleX(IconsLibrary.glazeTireTexture2d.width)) / 2;
		float yPos = getRect().y + top_margin + (GUI_Drawer.ty - top_margin - Settings.ScaleX(IconsLibrary.glazeTireTexture2d.height))/2f;
		// Skips drawing when the page lies more than a screen width away.
		if(xPos > Screen.width || xPos < -Screen.width) return;
		
		Rect glazeRect = new Rect(xPos, yPos, Settings.ScaleX(IconsLibrary.glazeTireTexture2d.width), Settings.ScaleX(IconsLibrary.glazeTireTexture2d.height));
		if(Core.ACTIVE_MODEL_TYPE == Core.TIRE_TYPE){
			GUI.DrawTexture(glazeRect, IconsLibrary.glazeTireTexture2d);
		} else {
			GUI.DrawTexture(glazeRect, IconsLibrary.glazeFullTexture2d);
		}
		
	
		int id;
		for(int i = 0; i < numY; i++){
			for(int j = 0; j < numX; j++){
				// Row-major index; for example, row 1, column 2 gives id 6. Ids 0 to 7 index
				// Stars_Settings.GLAZE_COLOR.
				id = j + i*numX;		
				
				glazeRect = new Rect(xPos+sizeX*j - marginX, yPos+sizeY*i - marginY, sizeX, sizeY);
				
				// A positive entry marks the colour as locked.
				if(Stars_Settings.GLAZE_COLOR[id] > 0){
					//blocked
					GUI.DrawTexture(glazeRect, Library.lockIcon);	
					if(GUI.Button(glazeRect, "") && !Core.BLOCK){
						SoundClass.INSTANCE.playDrop();
						Stars_Settings.Unlock(Stars_Settings.GLAZE_COLOR, id, "GLAZE_COLOR");
						Advertisement.showAdAfterClick();
					}
				} else if(GUI.Button(glazeRect, "") && !Core.BLOCK && !Core.blockGlazeMenu){
					//select
					
					SoundClass.INSTANCE.playDrop();
					Advertisement.showAdAfterClick();
			
					// Tapping the current colour again plays the sound and may show an ad, but
					// changes nothing and sends no event.
					if(Core.GLAZE_COLOR != id){
						Core.GLAZE_COLOR = id;
						ColorScreen.selectTexture(Core.GLAZE_COLOR);
						
						// Icons for both model types are refreshed, so switching model later shows
						// the new colour.
						Library.getGlazeIcon(Core.TIRE_TYPE, Core.GLAZE_COLOR);
						Library.getGlazeIcon(Core.FULL_TYPE, Core.GLAZE_COLOR);
						
						if(Core.ACTIVE_MODEL_TYPE == Core.TIRE_TYPE){
							// The event label is 1-based: id 0 is reported as "Color: 1".
							Plugin.SendEventWithCategory("Edit", "Glaze","Set Tire Color: "+(Core.GLAZE_COLOR+1));
						} else {
							Plugin.SendEventWithCategory("Edit", "Glaze","Set Full Color: "+(Core.GLAZE_COLOR+1));
						}
					}
				}		

				// The selection overlay is drawn last so it covers the cell.
				if(Core.GLAZE_COLOR == id){
					GUI.DrawTexture(glazeRect, Library.selectedIcon);
				}
				
			}
		}
		
		yPos = GUI_Drawer.getYPos() + 10 / Core.ScaleY;
	}	
}
