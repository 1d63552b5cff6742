/*
 * Draws, in edit mode and while visible, a scrollable 5 by 4 grid of invisible buttons over the
 * cake colour texture, with every size passed through Settings.ScaleX. Each cell's index looks up
 * Stars_Settings.CAKE_COLOR: a positive entry shows a lock and a click asks Stars_Settings.Unlock
 * to unlock it, while zero or less makes the cell selectable as the current cake colour. Both
 * kinds of click first call Advertisement.showAdAfterClick and play a sound.
 */
using UnityEngine;

public class GUI_Cake_Color : GUI_MENU
{

    // Use this for initialization
    void Start()
    {

    }

    float size = 115;
    float margin;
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
        size = Settings.ScaleX(115);
        margin = 0;
        top_margin = Settings.ScaleX(30);

        int count_x = 5;
        int count_y = 4;
        float buttonSize = Settings.ScaleX(125);
        float buttonSizeY = Settings.ScaleX(121);

        Rect fRect = getRect();
        float fX = fRect.x;
        float fY = fRect.y + Settings.ScaleX(120);

        if (fX > Screen.width || fX < -Screen.width) { return; }

        // Since margin is zero, content height is 4 * 121 + 30 = 514 before scaling.
        scrollViewVector = GUI.BeginScrollView(new Rect(fRect.x, fRect.y + top_margin, Screen.width, Settings.ScaleX(320)), scrollViewVector, new Rect(0, 0, Screen.width - 100, ((buttonSizeY + margin) * count_y) + top_margin));

        fX = Settings.ScaleX(64);
        fY = 0;

        GUI.DrawTexture(new Rect(fX, 0, Settings.ScaleX(640), Settings.ScaleX(500)), IconsLibrary.cakeTexture2d);

        Rect button;

        for (int i = 0; i < count_y; i++)
            for (int j = 0; j < count_x; j++)
            {
                // Before scaling, cells step 125 across from x = 64 and 121 down from 0, so cell 7
                // (row 1, column 2) starts at (314, 121).
                button = new Rect(fX + (buttonSize + margin) * j, margin+fY + (buttonSizeY + margin) * i, buttonSize,buttonSizeY);

                int number = j + i*count_x;

                if(Stars_Settings.CAKE_COLOR[number]>0){
                    GUI.DrawTexture(button,Library.lockIcon);
                    // Locked cells check only Core.BLOCK, so they still react when itemBlock or
                    // Core.blockPlateColorMenu would stop a selection.
                    if (GUI.Button(button, string.Empty) && !Core.BLOCK)
                    {
                        Advertisement.showAdAfterClick();
                        SoundClass.INSTANCE.playDrop();
                        Stars_Settings.Unlock(Stars_Settings.CAKE_COLOR, number, "CAKE_COLOR");
                    }
                }else{
                    if (GUI.Button(button, string.Empty) && !Core.BLOCK && !itemBlock && !Core.blockPlateColorMenu)
                    {
                        Advertisement.showAdAfterClick();
                        SoundClass.INSTANCE.playDrop();
                        // Clicking the current colour again plays the sound but skips the texture
                        // change and the event; the event reports the colour 1-based, so index 0
                        // is sent as 1.
                        if (Core.CAKE_COLOR != number)
                        {
                            Core.CAKE_COLOR = number;
                            ColorScreen.selectCakeTexture(Core.CAKE_COLOR);

                            Plugin.SendEventWithCategory("Edit", "Plate Color", "Set Plate Color: " + (number + 1));
                        }
                    }
                }

                if (Core.CAKE_COLOR == number)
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
