/*
 * Draws a scrollable 6 by 14 grid of sample buttons over a background texture while the menu is
 * visible in edit mode. Each draw rescales the layout and then walks the grid. A cell with a
 * positive Stars_Settings.SAMPLE_2 entry shows a lock and unlocks when clicked. Any other cell,
 * when clicked, stores its index in Core.ACTIVE_SAMPLE_1 and sets the brush texture and rotation.
 * Update advances the scroll position every frame, and reset returns it to the top.
 */
using UnityEngine;

public class GUI_Sample_1 : GUI_MENU {

	private float size = 115f;
	private float margin = 10f;
	private float marginY = 36;
	private float top_margin = 30;
    
	void Start () {
	
	}
	void Update () {
		UpdateScroll ();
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
        // Layout fields are recomputed from Settings.ScaleX on every draw, so the field
        // initializers only hold until the first OnGUI.
        size = Settings.ScaleX(115f);
        margin = Settings.ScaleX(10f);
        marginY = Settings.ScaleX(36);
        top_margin = Settings.ScaleX(30);


		int buttonsOnRow = 6;
		int rows = 14;

		float sizeX = Settings.ScaleX(90f);
		float sizeY = Settings.ScaleX(84f);
		
		Rect boxRectangle = getRect();
		float offsetX = boxRectangle.x;
		float offsetY = boxRectangle.y+Settings.ScaleX(120f);

        // Skips drawing while the panel lies more than one screen width off either side.
        if(offsetX>Screen.width || offsetX<-Screen.width)
            return;
			
		// The content height is (sizeY+marginY)*rows+top_margin, so the view scrolls far enough to
		// reach the fourteenth row.
		scrollViewVector = GUI.BeginScrollView (new Rect (boxRectangle.x, boxRectangle.y+top_margin, Screen.width, Settings.ScaleX(310f)), scrollViewVector, new Rect (0, 0, Screen.width-100, (sizeY+marginY)*rows+top_margin));

        GUI.DrawTexture(new Rect(Settings.ScaleX(64f), 0, Settings.ScaleX(640f), Settings.ScaleX(1700f)), IconsLibrary.sample1Texture2d);

        // Inside the scroll view, positions are relative to the content rect, so the grid starts
        // from fixed scaled offsets rather than from the panel position.
        offsetX =Settings.ScaleX( 90f);
        offsetY =Settings.ScaleX( 28f);


		int index;
		for(int i=0; i<rows; i++) {
			for(int j=0; j<buttonsOnRow; j++) {
				
				Rect r = new Rect(offsetX+(sizeX+margin)*j, offsetY+(sizeY+marginY)*i, sizeX, sizeY);
				
				// Row-major index: row 2, column 3 gives 3+2*6=15. Indexes run from 0 to 83, so
				// SAMPLE_2 needs at least 84 entries.
				index = j+i*buttonsOnRow;

                if (Stars_Settings.SAMPLE_2[index] > 0)
                {
					
					GUI.DrawTexture(r, Library.lockIcon);
					
					if(GUI.Button(r, "") && !Core.BLOCK)
					{
                        Advertisement.showAdAfterClick();
                        SoundClass.INSTANCE.playDrop();
                        Stars_Settings.Unlock(Stars_Settings.SAMPLE_2, index, "SAMPLE_2");
					}
					
				}else if(GUI.Button(r, "") && !Core.BLOCK && !itemBlock)
				{
					Advertisement.showAdAfterClick();
					SoundClass.INSTANCE.playDrop();
					Core.ACTIVE_SAMPLE_1=index;
					ColorPixer.setBrushTexture(BrushLibrary.getSample2(index), BrushLibrary.getSampleRotation2(index));
					Plugin.SendEventWithCategory("Edit", "Fine", "Get Fine: "+index);
				}
				
				// The selection overlay is drawn after the button, so it sits on top, and locked
				// cells get it as well.
				if(Core.ACTIVE_SAMPLE_1==index)
					GUI.DrawTexture(r, Library.selectedIcon);
			}
			
		}

		GUI.EndScrollView();
	}

	public void reset(){
		scrollViewVector = Vector2.zero;
	}
}
