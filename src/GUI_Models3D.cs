/*
 * Draws, while the menu is visible and edit mode is on, a scrollable 4-by-2 grid of invisible
 * buttons over one preview texture, one button per model of the first set. Update scrolls through
 * the base menu each frame, and each OnGUI pass rescales the sizes before laying out the cells.
 * For each cell, a click on a locked entry goes to Stars_Settings.Unlock; a click on an unlocked
 * entry makes it Core.ACTIVE_MODEL3D_1. The chosen index is passed with Core.ACTIVE_MODEL3D_2 to
 * Models3D.show_model, so this menu and the second-set menu share that pair.
 */
using UnityEngine;

/// <summary>
/// Display list of available 3D models (first set)
/// </summary>
public class GUI_Models3D : GUI_MENU
{
	private float margin=0;
	private float size = 115.0f;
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
		size = Settings.ScaleX( 135.0f );
		margin = Settings.ScaleX( 10.0f );
		top_margin = Settings.ScaleX( 30.0f );
		
		int countX = 4;
		int countY = 2;
		
		float sizeX = Settings.ScaleX(150.0f);
		float sizeY = Settings.ScaleX(140.0f);
		
		Rect r = getRect();
		
		float offsetX = r.x;
        float offsetY = r.y + Settings.ScaleX(120);
		
		// The early exit must stay before BeginScrollView, because every BeginScrollView has to be
		// matched by the EndScrollView at the end of the method.
		if (offsetX > Screen.width || offsetX < -Screen.width) return;
		scrollViewVector = GUI.BeginScrollView (new Rect(r.x, r.y + top_margin, Screen.width, Settings.ScaleX(310)), scrollViewVector, new Rect(0, 0, Screen.width-100, (sizeY+margin)*countY ));
		
		offsetX = Settings.ScaleX( 64 );
		offsetY = 0;
		
		GUI.DrawTexture(new Rect(offsetX, 0, Settings.ScaleX(640), Settings.ScaleX(315)), IconsLibrary.model3D_1_Texture2d );
		
		for (int i=0; i<countY; i++)
        {
			for (int j=0; j<countX; j++)
            {
				// Cells are numbered row by row: with 4 columns, row 1 column 2 gives 2+1*4 = 6,
				// so MODEL3D_COLOR must hold at least 8 entries.
				int model_type = j+i*countX;
				
				Rect rect = new Rect(offsetX + (sizeX+margin)*j, margin+offsetY+(sizeY+margin)*i,sizeX,sizeY);
				
				if (Stars_Settings.MODEL3D_COLOR[model_type] > 0)
                {
					GUI.DrawTexture(rect, Library.lockIcon);
					
					if (GUI.Button( rect, "" ))
                    {
                        if (!Core.BLOCK)
                        {
                            Advertisement.showAdAfterClick();
                            SoundClass.INSTANCE.playDrop();
                            Stars_Settings.Unlock(Stars_Settings.MODEL3D_COLOR, model_type, "MODEL3D_COLOR");
                        }
					}
				}
				else
                {
					if ( GUI.Button( rect, "" ) )
                    {
                        if (!Core.BLOCK)
                        {
    						Advertisement.showAdAfterClick();
    						SoundClass.INSTANCE.playDrop();
    						
    						// Only a change of selection rebuilds the model; clicking the model
    						// that is already active still runs the ad hook and the sound.
    						if (Core.ACTIVE_MODEL3D_1 != model_type)
                            {
    							Core.ACTIVE_MODEL3D_1 = model_type;
    							Models3D.show_model(Core.ACTIVE_MODEL3D_1, Core.ACTIVE_MODEL3D_2);
                            }
						}
					}
				}
				
				if (Core.ACTIVE_MODEL3D_1 == model_type)
                {
					GUI.DrawTexture(rect, Library.selectedIcon);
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
