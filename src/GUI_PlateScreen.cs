/*
 * Draws an unscaled overlay that is toggled through a static flag, so show and hide work without
 * an instance. The overlay has three 64-pixel texture choices centred below GUI_Drawer's position,
 * a left button that opens the colour screen, a right button that opens ColorPixer and hides this
 * overlay, and a title image.
 */
using UnityEngine;

/// <summary>
/// Display plate settings screen on game start
/// </summary>
public class GUI_PlateScreen : MonoBehaviour 
{
	public Texture2D buttonTexture;
	public Texture2D leftTexture;
	public Texture2D rightTexture;
	public Texture2D titleTexture;

	public Texture2D icon1;
	public Texture2D icon2;
	public Texture2D icon3;
	
	// Visible status
	private static bool visible=false;
	
	private void Start()
    {

	}
	
	private void Update()
    {

	}
	
	private void OnGUI()
    {
		if (!visible)
        {
			return;
		}

		float yPos = GUI_Drawer.getYPos()+100;
		
		// The three 64-wide icons start at centre-96, centre-32 and centre+32, forming one
		// 192-pixel strip; on an 800-wide screen they begin at 304, 368 and 432.
		GUI.DrawTexture(new Rect(Screen.width/2-64-32, yPos,64,64), icon1);
		GUI.DrawTexture(new Rect(Screen.width/2-32, yPos,64,64), icon2);
		GUI.DrawTexture(new Rect(Screen.width/2+32, yPos,64,64), icon3);

		if (GUI.Button(new Rect(Screen.width/2-64-32, yPos,64,64), ""))
        {
			PlateScreen.selectTexture(1);
		}
		if (GUI.Button(new Rect(Screen.width/2-32, yPos,64,64), ""))
        {
			PlateScreen.selectTexture(2);
			
		}
		if (GUI.Button(new Rect(Screen.width/2+32, yPos,64,64), ""))
        {
			PlateScreen.selectTexture(3);
		}
		
		GUI.DrawTexture(new Rect(10, yPos,64,64), leftTexture);
		if (GUI.Button(new Rect(10, yPos,64,64), ""))
        {
			PlateScreen.showColorScreen();
		}
		
		GUI.DrawTexture(new Rect(Screen.width-64-10, yPos,64,64), rightTexture);
		if (GUI.Button(new Rect(Screen.width-64-10, yPos,64,64), ""))
        {
			ColorPixer.showColorPixer();
			hide();
		}
		
		float w = titleTexture.width;
		float h = 256;
		
		if (w> Screen.width)
        {
			w = titleTexture.width*0.8f;			
		}
		
		// The title's height is always half its drawn width; a 1024-wide title on an 800-wide
		// screen is drawn 819.2 wide and 409.6 high.
		GUI.DrawTexture(new Rect((Screen.width-w)/2, 50, w, h*w/512), titleTexture);
	}
	
	public static void show()
    {
		visible = true;
	}
	public static void hide()
    {
		visible = false;
	}
}
