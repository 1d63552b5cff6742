using UnityEngine;

/// <summary>
/// Display stars amount
/// </summary>
public class GUI_STARS : MonoBehaviour 
{
	public Texture2D star_texture;
	
	// Image of nummbers and letters
	float[] px = { 52, 99, 134, 0, 40, 87, 127, 0, 42, 90, 137, 0, 176, 176 };
	float[] py = { 0, 0, 0, 57, 57, 57, 57, 113, 113, 113, 113, 0, 113, 48 };
	float[] w = { 47, 35, 40, 39, 49, 38, 47, 41, 44, 47, 39, 51, 25, 49 };
	float[] h = { 56, 56, 56, 56, 56, 56, 56, 56, 56, 56, 56, 56, 56, 65 };
	
	private System.TimeSpan bonus_time;
	
	private void Start()
    {
	
	}
	
	private void Update()
    {
		
	}
	
	/// <summary>
	/// Update gui contdown
	/// </summary>
	private void FixedUpdate()
    {
		// Runs at the fixed time step so the countdown and bonus check update apart from the frame
		// rate.
		bonus_time = Stars_Settings.GetBonusTime();
		Stars_Settings.TestBonusTime();
	}

	/// <summary>
	/// Update gui each frame
	/// </summary>
	private void OnGUI()
    {
		// Draw Stars
		int px = Screen.width-10;
		int py = Settings.ScaleX(30) + (int)Core.adHeight;
		DisplayStars( Stars_Settings.STARS, px, py );
		
		// The bonus row follows the drawer position, separate from the star total near the top.
		py = (int) (GUI_Drawer.getYPos() + Settings.ScaleX(10));
		
		// Draw timer or bonus amount
		if (Stars_Settings.DISPLAY_BONUS)
        {
			if (Stars_Settings.DISPLAY_BONUS_TIME)
            {
				// For example 3725 seconds passes hours 1, minutes 2 and seconds 5 to the timer.
				DisplayTime( bonus_time.Hours * 60 * 60 + bonus_time.Minutes * 60 + bonus_time.Seconds, px, py );
			}
			else if (Stars_Settings.DISPLAY_BONUS_VALUE)
            {
				DisplayBonusStars( Stars_Settings.TARGET_BONUS, px, py );
			}
		}
	}
	
	// Draw stars
	private void DisplayStars( int stars, int px, int py )
    {
		// Use four digits from 1000 stars on, three otherwise
		if ( stars >= 1000 ) px = DisplayNumber( stars, 4, px, py ); else px = DisplayNumber( stars, 3, px, py );
		
		// Draw star image
		DrawChar("star",px, py-2);
	}
	
	// Draw + N
	private void DisplayBonusStars(int stars, int px, int py)
    {
		// Draw star image
		px = DrawChar("star",px, py-2);
		
		// Draw N
		px = DisplayNumber(stars, 3, px, py);
		
		// Draw +
		DrawChar("+",px, py);
		
		// Collect bonus
		if (GUI.Button(new Rect(Screen.width-250,py-25,250,100), ""))
        {
			Stars_Settings.Add_Bonus();
		}
	}
	
	// Draw timer
	private void DisplayTime( int secound, int px, int py )
    {
		int hours = Mathf.FloorToInt(secound/ 3600);
        int minutes = Mathf.FloorToInt((secound/ 60) % 60);
        int seconds = secound % 60;
		
		// Drawing runs right to left, so clock, seconds, colon and minutes read as
		// minutes:seconds, for example 02:05.
		px = DrawChar("clock",px, py-Settings.ScaleX(9));
		px = DisplayNumber(seconds, 2, px, py);
		px = DrawChar(":",px, py);
		px = DisplayNumber(minutes, 2, px, py);
	}
	
	// Display number
	private int DisplayNumber(int number, int count, int px = 400, int py = 0)
    {
		// Each pass takes one digit from the right; positions past the number's length draw 0, so
		// 47 with count 3 draws 0, 4, 7.
		int _dec = 10;
		
		// Draw number, count symbols from right to left
		for (int i=0; i<count; i++)
        {
			int _num = 0;
			
			// Break into dec values
			_num = number%_dec/(_dec/10);
			
			// Exclude small numbers
			if (number%_dec/(_dec/10) > 0)
            {
				_num = number%_dec/(_dec/10);
			}
			
			// Dont display digit
			if (number < Mathf.Pow(10, i))
            {
				_num = 0;
			}
			
			// If too big, clear
			if (_num >= 10)
            {
				_num = 0;
			}
			
			// Update x pos
			px -= Settings.ScaleX(w[_num]);

			// Draw number
			DrawNumber( _num, px, py );
			
			// Moveto next digit
			_dec *= 10;
		}

		// Returns the left edge of the last glyph so the caller can continue drawing leftwards.
		return px;
	}
	
	// Draws symbol
	private int DrawChar(string charValue, int x, int y)
    {
		int _imageValue = 0;
		
		// Find symbol ID
		if (charValue == "+")
        {
			_imageValue = 10;
		}
		else if (charValue == "star")
        {
			_imageValue = 11;
		}
		else if (charValue == ":")
        {
			_imageValue = 12;
		}
		else if (charValue == "clock")
        {
			_imageValue = 13;
		}
		
		// Alignment X
		x -= Settings.ScaleX(w[_imageValue]);
		
		// Draw it
		DrawImage(
				  x,
				  y,
			      px[_imageValue],
			      py[_imageValue],
			      w[_imageValue],
			      h[_imageValue]
		);
		
		// Return new x for next
		return x;
	}
	
	// Draws number
	private void DrawNumber(int id, float x, float y)
    {
		DrawImage(
				  x,
				  y,
				  px[id],
			      py[id],
				  w[id],
				  h[id]
				);

	}
	
	// Any image 
	private void DrawImage(float px, float py, float tx, float ty, float w, float h)
    {
		// Texture coordinates start at the bottom in Unity, so V is flipped; the star at ty 0, h
		// 56 gets V = 1 - 56/256.
		GUI.DrawTextureWithTexCoords(
										new Rect(px, py, Settings.ScaleX(w), Settings.ScaleX(h)),
										star_texture,
										new Rect(
														tx/256,
														1 - (h+ty)/256,
														w/256,
														h/256
												)
									);
	}
}
