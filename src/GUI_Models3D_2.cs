/*
 * Mirrors the first-set model menu for the second set, but with a 4-by-5 grid and no cell margin.
 * A pick here updates Core.ACTIVE_MODEL3D_2, and Models3D.show_model is then called with both
 * active indices, so the other set's choice is kept.
 */
using UnityEngine;

/// <summary>
/// 3D Models 2 menu
/// </summary>
public class GUI_Models3D_2 : GUI_MENU
{
    // Margins    
	private float margin=0;
    
    // Size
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
		margin = Settings.ScaleX( 0.0f );
		top_margin = Settings.ScaleX( 30.0f );
		
		int countX = 4;
		int countY = 5;
		
		float sizeX = Settings.ScaleX(150.0f);
		float sizeY = Settings.ScaleX(140.0f);
		
		Rect r = getRect();
		
		float offsetX = r.x;
        float offsetY = r.y + Settings.ScaleX(120);
		
		if (offsetX > Screen.width || offsetX < -Screen.width) return;

		// Content height is five rows of sizeY, plus top_margin, plus a further scaled 30; in
		// unscaled units that is 5*140+30+30 = 760, against a view 320 high.
		scrollViewVector = GUI.BeginScrollView (new Rect(r.x, r.y + top_margin, Screen.width, Settings.ScaleX(320)), scrollViewVector, new Rect(0, 0, Screen.width-100, (sizeY+margin)*countY + top_margin + Settings.ScaleX(30) ));
		
		offsetX = Settings.ScaleX( 64 );
		offsetY = 0;
		
		GUI.DrawTexture(new Rect(offsetX, 0, Settings.ScaleX(640), Settings.ScaleX(756)), IconsLibrary.model3D_2_Texture2d );
		
		for (int i=0; i<countY; i++)
        {
			for (int j=0; j<countX; j++)
            {
				Rect rect = new Rect(offsetX + (sizeX+margin)*j, margin+offsetY+(sizeY+margin)*i,sizeX,sizeY);
				
				// Indices run from 0 to 19 row by row; row 4 column 3 gives 3+4*4 = 19, so
				// MODEL3D_2_COLOR needs at least 20 entries.
				int model_type = j+i*countX;
				
				if (Stars_Settings.MODEL3D_2_COLOR[model_type] > 0)
                {
					GUI.DrawTexture(rect, Library.lockIcon);
					
					if (GUI.Button( rect, "" ))
                    {
                        if (!Core.BLOCK)
                        {
    						Advertisement.showAdAfterClick();
    						SoundClass.INSTANCE.playDrop();
    						
    						Stars_Settings.Unlock(Stars_Settings.MODEL3D_2_COLOR, model_type, "MODEL3D_2_COLOR");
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
    						
    						// Re-clicking the active model only plays the ad hook and the sound;
    						// the model is rebuilt only when the index changes.
    						if (Core.ACTIVE_MODEL3D_2 != model_type)
                            {
    							Core.ACTIVE_MODEL3D_2 = model_type;
    							Models3D.show_model(Core.ACTIVE_MODEL3D_1, Core.ACTIVE_MODEL3D_2);
                            }
						}
					}
				}

				if (Core.ACTIVE_MODEL3D_2 == model_type)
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
