/*
 * Draws a 4 by 2 grid of color buttons over the zigzag texture, centered horizontally on screen
 * and vertically within the drawer height. Update rescales the cell sizes and follows the drawer
 * menu's x position, while OnGUI draws only when the menu is visible and edit mode is on. A cell
 * with a positive ZIGZAG_COLOR entry unlocks when clicked. Clicking any other cell with a
 * different color calls ModelCore.showZigZag, and the current Core.ZIG_ZAG_COLOR cell gets the
 * selection overlay.
 */
using UnityEngine;

public class GUI_Zigzag : GUI_MENU {

	private float sizeX = 157f;
	private float sizeY = 147f;
	private float marginX = 5f;
	private float marginY = 2f;
	private float top_margin = 20f;
	
	
	void Start () {
	}
	
	void Update () {
        sizeX = Settings.ScaleX(157f);
        sizeY = Settings.ScaleX(147f);
        marginX = Settings.ScaleX(5f);
        marginY = Settings.ScaleX(2f);
        top_margin = Settings.ScaleX(20f);
		setXPosition(GUI_Drawer_Menu.getXPos());

	}
	
	void OnGUI()
	{
		if(!visible || !Core.EDIT_MODE)
			return;

		drawBackground();

		drawButtons();
	}
	
	void drawButtons()
	{
		int buttonsOnRow = 4;
		int rows = 2;

		// Centers the scaled texture: a 1000-wide screen and a 628-wide texture put the left edge
		// 186 right of the panel x.
		float offsetX = getRect().x + (Screen.width - Settings.ScaleX(IconsLibrary.zigzagTexture2d.width))/2;
        // Centers the texture vertically in the space of GUI_Drawer.ty left below top_margin.
        float offsetY = getRect().y + top_margin + (GUI_Drawer.ty - top_margin - Settings.ScaleX(IconsLibrary.zigzagTexture2d.height)) / 2f;

		if(getRect().x>Screen.width || getRect().x<-Screen.width)
			return;
			
		Rect r = new Rect(offsetX, offsetY, Settings.ScaleX(IconsLibrary.zigzagTexture2d.width), Settings.ScaleX(IconsLibrary.zigzagTexture2d.height));
		GUI.DrawTexture(r, IconsLibrary.zigzagTexture2d);			
				
		int index;
        for (int i = 0; i < rows; i++)
        {
			for(int j=0; j<buttonsOnRow; j++) {
				
				index = j+i*buttonsOnRow;
				// Cells tile with no gap, each shifted up and left by the margins. The index runs
				// from 0 to 7.
				r = new Rect(offsetX+sizeX*j - marginX, offsetY+sizeY*i - marginY, sizeX, sizeY);
				
				if(Stars_Settings.ZIGZAG_COLOR[index] > 0){
					
					GUI.DrawTexture(r, Library.lockIcon);
					
					if(GUI.Button(r, "") && !Core.BLOCK)
					{
                        Advertisement.showAdAfterClick();
                        SoundClass.INSTANCE.playDrop();
                        Stars_Settings.Unlock(Stars_Settings.ZIGZAG_COLOR, index, "ZIGZAG_COLOR");
					}
					
				}else if(GUI.Button(r, "") && !Core.BLOCK && !Core.blockZigzagMenu)
				{
					Advertisement.showAdAfterClick();
					SoundClass.INSTANCE.playDrop();
					// Clicking the color that is already selected only plays the sound and ad
					// hook.
					if(Core.ZIG_ZAG_COLOR!=index){
						ModelCore.showZigZag(index);
						Plugin.SendEventWithCategory("Edit", "Frostings", "Set Frostings Color: "+index);
					}
				}
				
				if(Core.ZIG_ZAG_COLOR==index)
					GUI.DrawTexture(r, Library.selectedIcon);
			}
					
		}


		offsetY = GUI_Drawer.getYPos() + 10f/Core.ScaleY;
	}
}
