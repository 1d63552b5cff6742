/*
 * Holds the bottom drawer's full-width rectangle and slides it vertically with iTween, while other
 * code reads its top edge through getYPos. The static showPosition maps a position code to a
 * visible height ty and tweens drawerRect.y toward Screen.height - ty, with rectUpdate applying
 * each step. OnGUI only draws the app icon and title in the lower corners when appIconVisible is
 * set.
 */
using UnityEngine;

public class GUI_Drawer : MonoBehaviour
{

    public Texture2D drawerTexture;
    public Rect drawerRect;

    public static GUI_Drawer INSTANCE;
    public static float pos3; 
    public static float ty;

    public static bool appIconVisible = false;

    // Use this for initialization
    void Start()
    {
        // showPosition and getYPos go through INSTANCE, so they need this Start to have run first.
        INSTANCE = this;
        pos3 = Settings.ScaleX(340);
        float wt = Screen.width;
        float ht = Screen.height + 10;

        Core.RETINA_TEST();
        // x works out to 0, and the rectangle is 10 pixels taller than the screen.
        drawerRect = new Rect(Screen.width / 2 - (wt / 2), Screen.height - Settings.ScaleX(100), wt, ht);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        GUI.depth = 100;

        if (appIconVisible)
        {
            GUI.DrawTexture(new Rect(50, Screen.height - Settings.ScaleX(Library.appIcon.height) - 50, Settings.ScaleX(Library.appIcon.width), Settings.ScaleX(Library.appIcon.height)), Library.appIcon);
            GUI.DrawTexture(new Rect(Screen.width - Settings.ScaleX(Library.appTitle.width) - 50, Screen.height - Settings.ScaleX(Library.appTitle.height) - 50, Settings.ScaleX(Library.appTitle.width), Settings.ScaleX(Library.appTitle.height)), Library.appTitle);
        }

    }


    public static void showPosition(int pos, float time = 0.5f, string oncomplete = "", object oncompletetarget = null, float delay = 0)
    {
        INSTANCE.setPosition(pos, time, oncomplete, oncompletetarget,delay);
    }

    public static float getYPos()
    {
        return INSTANCE.drawerRect.y;
    }

    private void setPosition(int pos, float time, string oncomplete, object oncompletetarget, float delay)
    {
        // Codes other than -1 to 3 keep this value; the checks below replace it for those codes,
        // with 3, 2 and 1 using scaled heights of 340, 240 and 100.
        ty = pos * Core.yStepHeight / 3f;
        if(pos == 3){
            ty = pos3;
        }

        if (pos == 2)
        {
            ty = Settings.ScaleX(240);
        }

        if (pos == 1)
        {
            ty = Settings.ScaleX(100);
        }

        // Code -1 targets y = -128, above the top edge, while code 0 targets y = Screen.height +
        // 100, below the bottom.
        if (pos == -1)
        {
            ty = Screen.height + 128;
        }

        if (pos == 0)
        {                        
            ty = -100;
        }

        // Create the hash to define the transition...
        var args = iTween.Hash();
        args.Clear();
        args.Add("from", drawerRect.y);
        args.Add("to", Screen.height - ty);
        args.Add("time", time);
        // A zero or negative delay falls back to Core.CHANGE_DELAY.
        if (delay > 0)
        {
            args.Add("delay", delay);
        }
        else
        {
            args.Add("delay", Core.CHANGE_DELAY);
        }

        // The completion callback is registered only when a target object is given; a method name
        // alone is dropped.
        if (oncompletetarget != null)
        {
            args.Add("oncomplete", oncomplete);
            args.Add("oncompletetarget", oncompletetarget);
        }
        args.Add("onupdate", "rectUpdate");
        args.Add("onupdatetarget", gameObject);
        args.Add("EaseType", "easeOutQuad");
        iTween.ValueTo(gameObject, args);
    }

    void rectUpdate(float newValue)
    {
        // Keeps the rectangle horizontally centred while only y follows the tween.
        drawerRect = new Rect(Screen.width / 2 - drawerRect.width / 2, newValue, drawerRect.width, drawerRect.height);
    }
}
