/*
 * Draws, while the menu is visible and the app is in edit mode, a scrollable 6 by 24 grid of
 * invisible buttons over one tall alphabet sheet texture. Clicking an enabled cell plays a sound,
 * stores its index in Core.ACTIVE_ALPHABET_CHAR, sets the matching black alphabet brush and sends
 * an analytics event. That stored index also picks the cell that gets the selection overlay, and
 * Update advances the scroll state kept by the GUI_MENU base.
 */
using UnityEngine;

public class GUI_Alphabet : GUI_MENU
{

    // Use this for initialization
    void Start()
    {
    }

    float size = 115;
    float margin = 10;
    float marginY = 36;
    float top_margin = 30;

    // Update is called once per frame
    void Update()
    {
        UpdateScroll();
    }

    void OnGUI()
    {
        if (visible == false) { return; }
        if (Core.EDIT_MODE == false) { return; }
        drawBackground();

        drawButtons();
    }

    void drawButtons()
    {

        // Layout values are reassigned on every draw, so the field initialisers only matter before
        // the first OnGUI call.
        size = 115;
        margin = 10;
        marginY = 36;
        top_margin = 30;

        int count_x = 6;
        int count_y = 24;
        float buttonSize = 90;
        float buttonSizeY = 84;


        Rect fRect = getRect();
        float fX = fRect.x;
        float fY = fRect.y + 120;

        // Skips drawing when the menu's rectangle starts more than one screen width left or right
        // of the screen.
        if (fX > Screen.width || fX < -Screen.width) { return; }

        // Content height is (84 + 36) * 24 + 30 = 2910 pixels, just past the 2900-pixel texture
        // drawn next, shown through a view 310 pixels high.
        scrollViewVector = GUI.BeginScrollView(new Rect(fRect.x, fRect.y+top_margin, Screen.width, 310), scrollViewVector, new Rect(0, 0, Screen.width - 100, (buttonSizeY+marginY) * count_y + (top_margin)));
        GUI.DrawTexture(new Rect(64, 0, 640, 2900), IconsLibrary.alphabetTexture2d);
        fX = 90;
        fY = 28;

        Rect button;

        for (int i = 0; i < count_y; i++)
            for (int j = 0; j < count_x; j++)
            {
                // Cell origins step 100 pixels across and 120 down from (90, 28), so cell 7 (row
                // 1, column 1) sits at (190, 148).
                button = new Rect(fX + (buttonSize + margin) * j, fY + (buttonSizeY + marginY) * i, buttonSize, buttonSizeY);

                int number = j + i * count_x;

                if (number < 144)
                {
                    // With Lock.alphabet at 105 every cell is selectable; otherwise only indices
                    // 0–9, 36–45, 72–81 and 108–117 are.
                    if (Lock.alphabet == 105)
                    {
                        if (GUI.Button(button, string.Empty) && !Core.BLOCK && !itemBlock)
                        {
                            SoundClass.INSTANCE.playDrop();
                            Core.ACTIVE_ALPHABET_CHAR = number;
                            ColorPixer.setBrushTexture(BrushLibrary.getBlackAlphabet(number), false);
                            Plugin.SendEventWithCategory("Edit", "Alphabet", "Get Alphabet: " + number);
                        }
                    }
                    else
                    {
                        if (number < 10 || (number > 35 && number < 46) || (number > 71 && number < 82) || (number > 107 && number < 118))
                        {
                            if (GUI.Button(button, string.Empty) && !Core.BLOCK && !itemBlock)
                            {
                                SoundClass.INSTANCE.playDrop();
                                Core.ACTIVE_ALPHABET_CHAR = number;
                                ColorPixer.setBrushTexture(BrushLibrary.getBlackAlphabet(number), false);
                                Plugin.SendEventWithCategory("Edit", "Alphabet", "Get Alphabet: " + number);
                            }
                        }
                        else
                        {
                            // Other cells still get a button, so a click lands on it, but nothing
                            // happens.
                            if (GUI.Button(button, string.Empty) && !Core.BLOCK) { }
                        }
                    }
                }

                if (Core.ACTIVE_ALPHABET_CHAR == number)
                {
                    GUI.DrawTexture(button, Library.selectedIcon);
                }

            }
        GUI.EndScrollView();
    }

    public void reset(){
        scrollViewVector = Vector2.zero;
    }
}
