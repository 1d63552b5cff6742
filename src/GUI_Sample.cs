/*
 * Shows a scrollable 6-by-7 grid of brush samples over one sample sheet while the menu is visible
 * in edit mode. A locked cell, according to Stars_Settings.SAMPLE, forwards clicks to
 * Stars_Settings.Unlock. An unlocked cell sets Core.ACTIVE_SAMPLE, hands that sample's texture and
 * rotation from BrushLibrary to ColorPixer as the brush, and logs an analytics event.
 */
using UnityEngine;

/// <summary>
/// Display available brush sample list
/// </summary>
public class GUI_Sample : GUI_MENU
{
	private float size = 115.0f;
	private float margin = 10.0f;
	private float marginY = 36.0f;
	private float top_margin = 30.0f;
	
	private void Start()
    {
        
	}
	
	private void Update()
    {
		UpdateScroll();
	}

	private void OnGUI()
    {
		if (!visible || !Core.EDIT_MODE)
        {
			return;
		}
		
		drawBackground();	
		drawButtons();
	}
	
	private void drawButtons()
    {
		size = Settings.ScaleX( 115 );
		margin = Settings.ScaleX( 10 );
		marginY = Settings.ScaleX( 36 );
		top_margin = Settings.ScaleX( 30 );
		
		int countX = 6;
		int countY = 7;
		
		float sizeX = Settings.ScaleX(90);
		float sizeY = Settings.ScaleX(84);
		
		Rect r = getRect();
		
		float offsetX = r.x;
        float offsetY = r.y + Settings.ScaleX(120);
		
		if (offsetX > Screen.width || offsetX < -Screen.width) return;
		// Rows are spaced by sizeY+marginY, so the content height uses marginY rather than margin,
		// with top_margin added.
		scrollViewVector = GUI.BeginScrollView (new Rect(r.x, r.y + top_margin, Screen.width, Settings.ScaleX(310)), scrollViewVector, new Rect(0, 0, Screen.width-100, (sizeY+marginY)*countY + top_margin ));
		
		GUI.DrawTexture(new Rect(Settings.ScaleX( 64 ), 0, Settings.ScaleX( 640 ), Settings.ScaleX( 860 )), IconsLibrary.sampleTexture2d );

		// Buttons start at scaled (90, 28), inside the background sheet, which is drawn from
		// scaled x = 64.
		offsetX = Settings.ScaleX( 90 );
		offsetY = Settings.ScaleX( 28 );
		
		for (int i=0; i<countY; i++)
        {
			for (int j=0; j<countX; j++)
            {
				Rect rect = new Rect(offsetX + (sizeX+margin)*j, offsetY+(sizeY+marginY)*i,sizeX,sizeY);
				
				// Seven rows of six give indices 0 to 41; row 3 column 5 gives 5+3*6 = 23.
				int sample_type = j+i*countX;
				
				if (Stars_Settings.SAMPLE[sample_type] > 0)
                {
					GUI.DrawTexture(rect, Library.lockIcon);
					
					if (GUI.Button( rect, "" ))
                    {
                        if (!Core.BLOCK)
                        {
    						Advertisement.showAdAfterClick();
    						SoundClass.INSTANCE.playDrop();
    						
    						Stars_Settings.Unlock( Stars_Settings.SAMPLE, sample_type, "SAMPLE" );
                        }
					}
				}
				else
                {
					if (GUI.Button( rect, "" ) && !Core.BLOCK && !itemBlock)
                    {
						Advertisement.showAdAfterClick();
						SoundClass.INSTANCE.playDrop();
						
						// Unlike the model menus, every click on an unlocked sample applies it
						// again, even when it is already active, fetching its texture and rotation
						// by the same index.
						Core.ACTIVE_SAMPLE = sample_type;
						ColorPixer.setBrushTexture( BrushLibrary.getSample(sample_type), BrushLibrary.getSampleRotation(sample_type) );
                        Plugin.SendEventWithCategory("Edit", "Basic", "Get Basic: " + sample_type);
					}
				}
				
				if (Core.ACTIVE_SAMPLE == sample_type)
                {
					GUI.DrawTexture(rect,  Library.selectedIcon);
				}
			}
		}
		GUI.EndScrollView (); 
	}
	
	public void reset()
    {
		scrollViewVector = Vector2.zero;
	}
}
