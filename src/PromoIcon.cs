/*
 * Shows a promotional icon that slides in from off-screen left and opens a Play Market page when
 * clicked. Start picks a random icon, loads its texture and starts the slide. `ShowNext` moves to
 * the next icon through the static instance set in Start, so it needs Start to have run first.
 * Setting `VISIBLE` to false stops both drawing and clicks.
 */
using UnityEngine;
using System.Collections;
using eltaLia;

public class PromoIcon : MonoBehaviour {
    private Texture2D activeTexture;
    private int ACTIVE_ID;
    private float px;
    private static PromoIcon INSTANCE;

    public static bool VISIBLE = true;

    /// <summary>
    /// `images` and `links` are parallel arrays indexed by `ACTIVE_ID`, so they must keep the same
    /// length and order.
    /// </summary>
    private string[] images = new string[]{"PromoIcons/cookie", "PromoIcons/burgerIco", "PromoIcons/donut", "PromoIcons/pancake"};
    private string[] links = new string[]{"com.seltelio.cookie", "com.dordavik.superburgergame", "com.seltelio.donut", "com.seltelio.pancake"};
    private float LEFT_MARGIN = 20;

	void Start () {
        INSTANCE = this;
        // Starts one icon width left of x = 0, so the icon is hidden until the tween moves it.
        px = (-Settings.ScaleX(144));
        // The int overload excludes the upper bound, giving an index from 0 to 3.
        ACTIVE_ID = Random.Range(0, images.Length);
        activeTexture = Resources.Load(images[ACTIVE_ID]) as Texture2D;
        ShowDelay();
	}
	
	void OnGUI () {
        if (!VISIBLE) return;
        GUI.DrawTexture(new Rect(px, GUI_Drawer.getYPos() - Settings.ScaleX(70),   Settings.ScaleX(144), Settings.ScaleX(144)), activeTexture);

        // The button sits at `LEFT_MARGIN`, not `px`, so its click area is at the final position
        // even while the icon slides; its label is empty because the texture is drawn above.
        if (GUI.Button(new Rect(LEFT_MARGIN, GUI_Drawer.getYPos() - Settings.ScaleX(70), Settings.ScaleX(144), Settings.ScaleX(144)), string.Empty))
        {
            //Open Play Market
            Application.OpenURL("market://details?id=" + links[ACTIVE_ID]);
        }
	}

    void Update() {
    }

    public static void ShowNext() {
        INSTANCE.ShowNextImage();
    }

    private void ShowNextImage() {
        // Wraps from the last index back to 0, so 3 becomes 0.
        ACTIVE_ID++;
        if (ACTIVE_ID >= images.Length)
            ACTIVE_ID = 0;

        // Unloads the current texture before loading the next one.
        Resources.UnloadAsset(activeTexture);
        activeTexture = Resources.Load(images[ACTIVE_ID]) as Texture2D;
        px = (-Settings.ScaleX(144));
        ShowDelay();
    }

    
    /// <summary>
    /// Uses iTween to move `px` to `LEFT_MARGIN` over 0.5 s after a 2 s delay, with cubic easing.
    /// </summary>
    private void ShowDelay() {
        Hashtable args = iTween.Hash();
        args.Clear();
        args.Add("from", px);
        args.Add("to", LEFT_MARGIN);
        args.Add("time", 0.5f);
        args.Add("delay", 2f);
        args.Add("onupdate", "PositionUpdate");
        args.Add("onupdatetarget", gameObject);
        args.Add("EaseType", "easeInOutCubic");

        iTween.ValueTo(gameObject, args);
    }

    /// <summary>
    /// iTween calls this by name on each update and passes it the current x value.
    /// </summary>
    private void PositionUpdate(float xPosition) {
        px = xPosition;
    }
}
