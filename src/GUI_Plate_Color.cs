/*
 * Shows a scrollable 5-by-4 grid of plate colours over a single swatch image while the menu is
 * visible in edit mode. Each cell is drawn locked or selectable according to
 * Stars_Settings.PLATE_COLOR. A locked cell forwards clicks to Stars_Settings.Unlock. A selectable
 * cell sets Core.PLATE_COLOR, asks Plate_Core to retexture the plate and logs an analytics event.
 */
using UnityEngine;

/// <summary>
/// Display list of available plate colors
/// </summary>
public class GUI_Plate_Color : GUI_MENU
{
    // Margin
	private float margin = 0;
	
    // Size
	private float size = 115f;
	private float top_margin = 30f;
	
    /// <summary>
    /// Initialization
    /// </summary>
	private void Start()
    {
        
	}
	
    /// <summary>
    /// Update per frame
    /// </summary>
	private void Update()
    {
		UpdateScroll();
	}
	
    /// <summary>
    /// Update gui
    /// </summary>
	private void OnGUI()
    {
		if (!visible || !Core.EDIT_MODE)  return;
        
		drawBackground();
		drawButtons();
	}
	
	private void drawButtons()
    {
		size = Settings.ScaleX( 115 );
		margin = Settings.ScaleX( 0 );
		top_margin = Settings.ScaleX( 30 );
		
		int countX = 5;
		int countY = 4;
		
		float sizeX = Settings.ScaleX(125);
		float sizeY = Settings.ScaleX(121);
		
		Rect r = getRect();
		
		float offsetX = r.x;
        float offsetY = r.y + Settings.ScaleX(120);
		
		if (offsetX > Screen.width || offsetX < -Screen.width) return;
		scrollViewVector = GUI.BeginScrollView (new Rect(r.x, r.y + top_margin, Screen.width, Settings.ScaleX(320)), scrollViewVector, new Rect(0, 0, Screen.width-100, (sizeY+margin)*countY + top_margin ));
		
		offsetX = Settings.ScaleX( 64 );
		offsetY = 0;
        
		GUI.DrawTexture(new Rect(offsetX, 0, Settings.ScaleX( 640 ), Settings.ScaleX( 500 )), IconsLibrary.plateTexture2d );

		for (int i=0; i<countY; i++)
        {
			for (int j=0; j<countX; j++)
            {
				Rect rect = new Rect(offsetX + (sizeX+margin)*j, margin+offsetY+(sizeY+margin)*i,sizeX,sizeY);
				
				// Cells are indexed 0 to 19 across five columns; row 2 column 4 gives 4+2*5 = 14.
				int plate_color = j+i*countX;
				
				if (Stars_Settings.PLATE_COLOR[plate_color] > 0)
                {
					GUI.DrawTexture(rect, Library.lockIcon);
					
					if (GUI.Button( rect, "" ))
                    {
                        if (!Core.BLOCK)
                        {
    						Advertisement.showAdAfterClick();
    						SoundClass.INSTANCE.playDrop();
    
    						Stars_Settings.Unlock( Stars_Settings.PLATE_COLOR, plate_color, "PLATE_COLOR" );
                        }
					}
				}
				else
                {
					// GUI.Button comes first in the && chain, so the button is still drawn and
					// handled while the blocking flags are set. The locked branch above checks
					// only Core.BLOCK, not itemBlock or blockPlateColorMenu.
					if (GUI.Button( rect, "" ) && !Core.BLOCK && !itemBlock  && !Core.blockPlateColorMenu)
                    {
						Advertisement.showAdAfterClick();
						SoundClass.INSTANCE.playDrop();
						
						if (Core.PLATE_COLOR != plate_color)
                        {
							Core.PLATE_COLOR = plate_color;
							
							// Plate textures and the analytics label count from 1, so colour index
							// 0 is sent as 1; Core.PLATE_TYPE_COLOR is passed through unchanged.
							Plate_Core.showPlateTexture( plate_color+1, Core.PLATE_TYPE_COLOR );
                            Plugin.SendEventWithCategory("Edit", "Plate Color", "Set Plate Color: "+(plate_color+1) );
						}
					}
				}
				
				if (Core.PLATE_COLOR == plate_color)
                {
					GUI.DrawTexture(rect,  Library.selectedIcon);
				}
			}
		}
		GUI.EndScrollView (); 
	}
	
    /// <summary>
    /// Resets position of this gui
    /// </summary>
	public void reset()
    {
		scrollViewVector = Vector2.zero;
	}
}
