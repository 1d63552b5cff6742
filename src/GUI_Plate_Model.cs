/*
 * Shows the plate-shape picker: one image of the plate types, centred in the menu strip, with four
 * invisible buttons laid across it in a single row. Update rescales every size and margin each
 * frame and moves the menu to GUI_Drawer_Menu's x position; OnGUI then draws with those values.
 * The spinned shape is always selectable. The other three shapes can be chosen only when
 * Lock.plate is 102, and each of them then checks its own Stars_Settings.PLATE_TYPE index (1, 2 or
 * 3) for a lock. Choosing a shape stores it in Core.ACTIVE_PLATE_MODEL_TYPE and rebuilds the plate
 * through Plate_Core.showPlateModel.
 */
using UnityEngine;

/// <summary>
/// Display list of available plate models
/// </summary>
public class GUI_Plate_Model : GUI_MENU
{
	public Vector2 scrollPosition;

	private	float size = 128f;
	private float margin = 20f;
	
	private float sizeX = 157f;
	private float sizeY = 157f;
	private float marginX = 5f;
	private float marginY = 2f;
	private float top_margin = 20.0f;
	private float buttonsMarginY = 50.0f;
	
	// Initialization
	private void Start()
    {		
	}
	
	// Update per frame
	private void Update() 
	{
		size = Settings.ScaleX( 128 );
		margin = Settings.ScaleX( 20 );
		
		sizeX = Settings.ScaleX( 157 );
		sizeY = Settings.ScaleX( 157 );
		marginX = Settings.ScaleX( 5 );
		marginY = Settings.ScaleX( 2 );
		top_margin = Settings.ScaleX( 20 );
		buttonsMarginY = Settings.ScaleX( 50 );

		// The x position is taken from the drawer menu every frame, so this menu moves together
		// with it.
		setXPosition( GUI_Drawer_Menu.getXPos() );
	}
	
	// Update gui
	private void OnGUI()
    {
		if (!visible || !Core.EDIT_MODE)  return;

		drawBackground();
		
		// Centres the scaled type image horizontally across the screen-wide strip and vertically
		// within GUI_Drawer.ty below top_margin; for example, an 800-wide screen and a scaled
		// width of 640 give r.x+80.
		float offsetX = getRect().x + (Screen.width-Settings.ScaleX( IconsLibrary.plateTypeTexture2d.width ))/2;
		float offsetY = getRect().y + top_margin + (GUI_Drawer.ty - top_margin - Settings.ScaleX( IconsLibrary.plateTypeTexture2d.height ))/2;
		
		// The off-screen test uses the menu rect rather than the centred offsets, so a menu slid
		// more than a screen width away draws only its background.
		if (getRect().x > Screen.width || getRect().x < -Screen.width) return;

		Rect rect = new Rect(offsetX, offsetY, Settings.ScaleX( IconsLibrary.plateTypeTexture2d.width ),  Settings.ScaleX( IconsLibrary.plateTypeTexture2d.height ));
		GUI.DrawTexture(rect, IconsLibrary.plateTypeTexture2d );

		int index=0;
		
        // Spinned
		rect = new Rect(offsetX + sizeX*index-marginX, offsetY+sizeY*0-marginY + buttonsMarginY, sizeX,sizeY);
		// Slot k sits at offsetX + k*sizeX - marginX, in a row shifted down by buttonsMarginY.
		// Here the selection mark is drawn before the button, which is the reverse of the grid
		// menus.
		if (Core.ACTIVE_PLATE_MODEL_TYPE == Core.PLATE_SPINNED_TYPE)
        {
			GUI.DrawTexture(rect,  Library.selectedIcon);
		}
		// The spinned slot has no lock check, so it can be picked whenever neither block flag is
		// set; clicking it while it is already active only runs the ad hook.
		if (GUI.Button( rect, "" ) && !Core.BLOCK && !Core.blockPlateMenu)
        {
            Advertisement.showAdAfterClick();
			if (Core.ACTIVE_PLATE_MODEL_TYPE != Core.PLATE_SPINNED_TYPE)
            {
    			SoundClass.INSTANCE.playDrop();
				
    			Core.ACTIVE_PLATE_MODEL_TYPE = Core.PLATE_SPINNED_TYPE;
    			Plate_Core.showPlateModel( Core.PLATE_SPINNED_TYPE );
                Plugin.SendEventWithCategory("Edit", "Plate", "Set Spinned Model" );
            }
		}
		
        // Others, base on lock plate is 101 or 102
        if ( Lock.plate == 102 )
        {
    		// Simple
    		rect = new Rect(offsetX + sizeX*1-marginX, offsetY+sizeY*0-marginY + buttonsMarginY, sizeX,sizeY);
    		if (Core.ACTIVE_PLATE_MODEL_TYPE == Core.PLATE_SIMPLE_TYPE)
            {
    			GUI.DrawTexture(rect,  Library.selectedIcon);
    		}
    		
    		// Index 1 of PLATE_TYPE gates the simple shape; a positive entry draws the lock and
    		// sends clicks to Stars_Settings.Unlock instead of selecting the shape.
    		if (Stars_Settings.PLATE_TYPE[1] > 0)
            {
    			GUI.DrawTexture(rect, Library.lockIcon);
    			
    			if (GUI.Button( rect, "" ))
                {
                    if (!Core.BLOCK)
                    {
    					SoundClass.INSTANCE.playDrop();
    					
    					Stars_Settings.Unlock( Stars_Settings.PLATE_TYPE, 1, "PLATE_TYPE" );
                    }
    			}
    		}
    		else
            {
    			// Selecting needs both Core.BLOCK and Core.blockPlateMenu to be clear. Only an
    			// actual change of shape plays the sound, rebuilds the plate and sends the
    			// analytics event.
    			if (GUI.Button( rect, "" ) && !Core.BLOCK && !Core.blockPlateMenu)
                {
                    Advertisement.showAdAfterClick();
    				if (Core.ACTIVE_PLATE_MODEL_TYPE != Core.PLATE_SIMPLE_TYPE)
                    {
    					SoundClass.INSTANCE.playDrop();
    					
    					Core.ACTIVE_PLATE_MODEL_TYPE = Core.PLATE_SIMPLE_TYPE;
    					Plate_Core.showPlateModel( Core.PLATE_SIMPLE_TYPE );
                        Plugin.SendEventWithCategory("Edit", "Plate", "Set Simple Model" );
                    }
    			}
    		}
    		
    		
    		// Octagon
    		rect = new Rect(offsetX + sizeX*2-marginX, offsetY+sizeY*0-marginY + buttonsMarginY, sizeX,sizeY);
    		if (Core.ACTIVE_PLATE_MODEL_TYPE == Core.PLATE_OCTAGON_TYPE)
            {
    			GUI.DrawTexture(rect, Library.selectedIcon);
    		}
    		
    		// The octagon shape is gated by PLATE_TYPE index 2, with the same lock-or-select
    		// pattern as the simple slot.
    		if (Stars_Settings.PLATE_TYPE[2] > 0)
            {
    			GUI.DrawTexture(rect, Library.lockIcon);
    			
    			if (GUI.Button( rect, "" ))
                {
                    if (!Core.BLOCK)
                    {
                        Advertisement.showAdAfterClick();
    					SoundClass.INSTANCE.playDrop();
    					
    					Stars_Settings.Unlock( Stars_Settings.PLATE_TYPE, 2, "PLATE_TYPE" );
                    }
    			}
    		}
    		else
            {
    			if (GUI.Button( rect, "" ) && !Core.BLOCK && !Core.blockPlateMenu)
                {
                    Advertisement.showAdAfterClick();
    				if (Core.ACTIVE_PLATE_MODEL_TYPE != Core.PLATE_OCTAGON_TYPE)
                    {
    					SoundClass.INSTANCE.playDrop();
    					
    					Core.ACTIVE_PLATE_MODEL_TYPE = Core.PLATE_OCTAGON_TYPE;
    					Plate_Core.showPlateModel( Core.PLATE_OCTAGON_TYPE );
                        Plugin.SendEventWithCategory("Edit", "Plate", "Set Octagon Model" );
                    }
    			}
    		}
    		
    		
    		// Flower
    		rect = new Rect(offsetX + sizeX*3-marginX, offsetY+sizeY*0-marginY + buttonsMarginY, sizeX,sizeY);
    		if (Core.ACTIVE_PLATE_MODEL_TYPE == Core.PLATE_FLOWER_TYPE)
            {
    			GUI.DrawTexture(rect,  Library.selectedIcon);
    		}
    		
    		// The flower shape is gated by PLATE_TYPE index 3, with the same pattern.
    		if (Stars_Settings.PLATE_TYPE[3] > 0)
            {
    			GUI.DrawTexture(rect, Library.lockIcon);
    			
    			if (GUI.Button( rect, "" ))
                {
                    if (!Core.BLOCK)
                    {
                        Advertisement.showAdAfterClick();
    					SoundClass.INSTANCE.playDrop();
    					
    					Stars_Settings.Unlock( Stars_Settings.PLATE_TYPE, 3, "PLATE_TYPE" );
                    }
    			}
    		}
    		else
            {
    			if (GUI.Button( rect, "" ) && !Core.BLOCK && !Core.blockPlateMenu)
                {
                    Advertisement.showAdAfterClick();
    				if (Core.ACTIVE_PLATE_MODEL_TYPE != Core.PLATE_FLOWER_TYPE)
                    {
    					SoundClass.INSTANCE.playDrop();
    					
    					Core.ACTIVE_PLATE_MODEL_TYPE = Core.PLATE_FLOWER_TYPE;
    					Plate_Core.showPlateModel( Core.PLATE_FLOWER_TYPE );
                        Plugin.SendEventWithCategory("Edit", "Plate", "Set Flower Model" );
                    }
    			}
    		}
        }
		else
        {
            // Disable icons for plate 101
    		// Simple
    		rect = new Rect(offsetX + sizeX*1-marginX, offsetY+sizeY*0-marginY + buttonsMarginY, sizeX,sizeY);
    		// For any Lock.plate value other than 102, the three slots still accept clicks, but
    		// these only run the ad hook and the sound; they never change the shape or draw a lock
    		// or a selection mark.
    		if (GUI.Button( rect, "" ) && !Core.BLOCK )
            {
                Advertisement.showAdAfterClick();
				SoundClass.INSTANCE.playDrop();
			}
			
    		// Octagon
    		rect = new Rect(offsetX + sizeX*2-marginX, offsetY+sizeY*0-marginY + buttonsMarginY, sizeX,sizeY);
    		if (GUI.Button( rect, "" ) && !Core.BLOCK )
            {
                Advertisement.showAdAfterClick();
				SoundClass.INSTANCE.playDrop();
			}
			
    		// Flower
    		rect = new Rect(offsetX + sizeX*3-marginX, offsetY+sizeY*0-marginY + buttonsMarginY, sizeX,sizeY);
    		if (GUI.Button( rect, "" ) && !Core.BLOCK )
            {
                Advertisement.showAdAfterClick();
				SoundClass.INSTANCE.playDrop();
			}
        }
	}
}
