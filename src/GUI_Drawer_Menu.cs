/*
 * Pages horizontally through ten menus laid side by side one screen width apart, and draws the
 * drawer background under them. The static px, exposed through getXPos, is 0 for page 0 and -k *
 * Screen.width for page k. A press on the drawer starts tracking; Update drags px sideways past a
 * 20-pixel dead zone, and release hands off to findPosition, which picks a page and tweens px
 * there. moveToPosComplete then swaps the active menu, reports the view, and sets draw mode and
 * brush for the sample pages.
 */
using UnityEngine;
using System.Collections;

public class GUI_Drawer_Menu : MonoBehaviour
{

    public GUI_MENU modelMenu;
    public GUI_MENU glazeMenu;
    public GUI_MENU plateMenu;
    public GUI_Plate_Color plate_color_Menu;
    public GUI_MENU share_Menu;
    public GUI_MENU zigzag_Menu;
    public GUI_Sample sample_Menu;
    public GUI_Sample_1 sample_1_Menu;
    public GUI_Cake_Color cake_Menu;
    public GUI_Models3D model3D_1_Menu;
    public GUI_Models3D_2 model3D_2_Menu;

    /// <summary>
    /// Menus in page order: each one's list index equals its page number and the id passed to Init.
    /// </summary>
    ArrayList menuItems = new ArrayList();

    static bool mouseDown;
    static bool isMove;
    public static GUI_Drawer_Menu INSTANCE;

    /// <summary>
    /// Static, so it is shared across instances and grows with every AddMenu call; it bounds how
    /// far px may be dragged.
    /// </summary>
    private static int count = 0;

    private float startX;
    private float startY;
    private float startMenuX;

    private float speed;
    public static bool xLock;
    bool yLock;

    /// <summary>
    /// targetPosition is the page being moved to; previewPosition is the page whose menu is
    /// currently active.
    /// </summary>
    int targetPosition;
    int previewPosition;

    /// <summary>
    /// Cleared while show() animates, which makes getEditXPos return 0 until the move completes.
    /// </summary>
    bool undoAvalible = true;

    static float px = 0;
    // Use this for initialization
    void Start()
    {
        INSTANCE = this;
        Core.RETINA_TEST();
        Init();
    }

    void OnGUI()
    {
        if (Core.EDIT_MODE == false) { return; }
        GUI.depth = 100;

        Rect button = new Rect(0, GUI_Drawer.getYPos(), 0, 0);

        Rect r = Library.getDrawerRect();
        r.width = Screen.width;
        r.height = Settings.ScaleX(340); 
        
        // r.x always works out to 0 here; y sits 14 pixels below the drawer's top edge from
        // GUI_Drawer.
        r.x = button.x - ((r.width - Screen.width) / 2);
        r.y = button.y + 4+10;

        GUI.DrawTexture(r, Library.getDrawerTexture());
    }

    void Update()
    {
        if (Core.EDIT_MODE == false) { return; }

        if (Input.GetMouseButtonDown(0) && !mouseDown)
        {
            // Mouse y counts up from the bottom, so this accepts only presses below the drawer's
            // top edge.
            if (Input.mousePosition.y < Screen.height - GUI_Drawer.getYPos())
            {
                startX = Input.mousePosition.x;
                startY = Input.mousePosition.y;
                startMenuX = px;
                mouseDown = true;
                speed = 0;
                xLock = false;
                yLock = false;
            }

        }

        if (Input.GetMouseButtonUp(0) && mouseDown)
        {
            findPosition(px);
        }

        if (mouseDown && !isMove)
        {
            float delta = (Input.mousePosition.x - startX);
            float yDelta = Input.mousePosition.y - startY;
            // A vertical move beyond Core.yLockSize, before any horizontal lock, freezes paging
            // only on pages 3, 5, 6 and 7.
            if (Mathf.Abs(yDelta) > Core.yLockSize && !xLock)
            {
                if (targetPosition == 3 || targetPosition == 5 || targetPosition == 6 || targetPosition == 7)
                {
                    yLock = true;
                }
            }

            if (Mathf.Abs(delta) > 20 && !yLock)
            {
                // The menus' buttons check Core.BLOCK, so setting it during a drag keeps the drag
                // from also selecting an item.
                Core.BLOCK = true;
                xLock = true;
                
                if (delta > 0)
                {
                    // The 20-pixel dead zone is taken off so the menu moves on from where it was:
                    // from page 1 (startMenuX = -W), a drag of -150 gives px = -W - 130.
                    px = startMenuX + delta - 20;
                }
                else
                {
                    px = startMenuX + delta + 20;
                }
            }
            else
            {   
                Core.BLOCK = false;
            }

            // px may overshoot the first and last page by 100 pixels; with ten menus on a
            // 1000-pixel screen it stays within -9100 to 100.
            if (px > 100)
            {
                px = 100;
            }

            if (px < -((Screen.width * (count - 1)) + 100))
            {
                px = -((Screen.width * (count - 1)) + 100);
            }
        }
    }

    void FixedUpdate()
    {
        if (mouseDown && !isMove)
        {
            // Counts fixed steps while the press lasts; findPosition treats fewer than 20 as a
            // flick.
            speed++;
        }
    }

    void Init()
    {        
        AddMenu(modelMenu, 0);
        AddMenu(glazeMenu, 1);
        AddMenu(cake_Menu, 2);
        AddMenu(plateMenu, 3);
        AddMenu(plate_color_Menu, 4);
        AddMenu(zigzag_Menu, 5);
        AddMenu(model3D_1_Menu, 6);
        AddMenu(model3D_2_Menu, 7);
        AddMenu(sample_Menu, 8);
        AddMenu(sample_1_Menu, 9);
    }

    void AddMenu(GUI_MENU menu, int id)
    {
        menu.Init(id);
        menuItems.Add(menu);
        count++;
    }

    public void showEnd()
    {
        // Jumps px to the last page without a tween; targetPosition is left unchanged.
        px = -(count - 1) * Screen.width;
    }

    public void show()
    {
        // Glides from the current px back to page 0 over two seconds; undoAvalible stays false
        // until moveToPosComplete.
        undoAvalible = false;
        
        targetPosition = 0;

        // Create the hash to define the transition...
        var args = iTween.Hash();
        args.Clear();
        args.Add("from", px);
        args.Add("to", -(targetPosition * Screen.width));
        args.Add("time", 2f);
        args.Add("delay", 0f);
        args.Add("oncomplete", "moveToPosComplete");
        args.Add("oncompletetarget", gameObject);
        args.Add("onupdate", "positionUpdate");
        args.Add("onupdatetarget", gameObject);
        args.Add("EaseType", "easeInOutCubic");
        iTween.ValueTo(gameObject, args);
        isMove = true;
    }

    void findPosition(float position)
    {
        if (isMove) { return; }

        // A quick flick pages once if the pointer travelled over 100 pixels; a slow drag pages
        // only if px itself moved over 100 pixels from its start. Otherwise the tween settles back
        // on the current page.
        if (speed < 20)
        {
            if (Mathf.Abs(startX - Input.mousePosition.x) > 100)
            {

                if (startX > Input.mousePosition.x)
                {
                    targetPosition++;
                }

                if (startX < Input.mousePosition.x)
                {
                    targetPosition--;
                }
            }
        }
        else
        {
            if (startX > Input.mousePosition.x && (startMenuX - position > 100))
            {
                targetPosition++;
            }

            if (startX < Input.mousePosition.x && (position - startMenuX) > 100)
            {
                targetPosition--;
            }
        }

        if (targetPosition < 0)
        {
            targetPosition = 0;
        }

        if (targetPosition >= menuItems.Count)
        {
            targetPosition = menuItems.Count - 1;
        }

        // Clearing mouseDown here and setting isMove below stop Update from dragging until
        // moveToPosComplete clears isMove.
        mouseDown = false;
        // Create the hash to define the transition...
        var args = iTween.Hash();
        args.Clear();
        args.Add("from", position);
        args.Add("to", -(targetPosition * Screen.width));
        args.Add("time", Core.CHANGE_SPEED);
        args.Add("delay", Core.CHANGE_DELAY);

        args.Add("oncomplete", "moveToPosComplete");
        args.Add("oncompletetarget", gameObject);
        args.Add("onupdate", "positionUpdate");
        args.Add("onupdatetarget", gameObject);
        args.Add("EaseType", "easeOutQuad");
        iTween.ValueTo(gameObject, args);
        isMove = true;
    }

    public void positionUpdate(float newValue)
    {
        px = newValue;
    }

    public void moveToPosComplete()
    {
        undoAvalible = true;
        
        mouseDown = false;
        isMove = false;
        Core.BLOCK = false;
        // A release that settles on the same page only clears the drag flags; menus and analytics
        // are left alone.
        if (previewPosition == targetPosition) { return; }

        var fMenu = menuItems[previewPosition] as GUI_MENU;
        fMenu.deactive();

        previewPosition = targetPosition;

        fMenu = menuItems[targetPosition] as GUI_MENU;
        fMenu.scrollSpeed = 0;
        fMenu.active();

        switch (targetPosition)
        {
            case 0: Plugin.SendView("Model"); break;
            case 1: Plugin.SendView("Glaze"); break;
            case 2: Plugin.SendView("Cake Color"); break;
            case 3: Plugin.SendView("Plate"); break;
            case 4: Plugin.SendView("Plate Color"); break;
            case 5: Plugin.SendView("Frostings"); break;
            case 6: Plugin.SendView("Models 3D 1"); break;
            case 7: Plugin.SendView("Models 3D 2"); break;
            case 8: Plugin.SendView("Basic"); break;
            case 9: Plugin.SendView("Fine"); break;
            default: Plugin.SendView("Plate Color");break;
        }

        // Pages 8 and 9 switch Core.DRAW_MODE on and load their own sample brush; every other page
        // switches it off.
        if (targetPosition == 8 || targetPosition == 9)
        {
            Core.DRAW_MODE = true;
        }
        else
        {
            Core.DRAW_MODE = false;
        }

        if (targetPosition == 8)
        {
            ColorPixer.setBrushTexture(BrushLibrary.getSample(Core.ACTIVE_SAMPLE), false);
        }
        Debug.Log("targetPosition "+targetPosition);
        if (targetPosition == 9)
        {
            ColorPixer.setBrushTexture(BrushLibrary.getSample2(Core.ACTIVE_SAMPLE_1), false);
        }

        if (targetPosition != 10)
        {
            GUI_Share.show();
        }
    }

    public static void fastReset()
    {
        // Jumps to page 0 without a tween and without calling deactive or active on any menu,
        // leaving previewPosition as it was.
        Core.DRAW_MODE = false;
        px = 0;
        INSTANCE.targetPosition = 0;
    }

    public static void resetSubMenu()
    {
        INSTANCE.plate_color_Menu.reset();
        INSTANCE.sample_Menu.reset();
        Core.ACTIVE_SAMPLE = 0;

        INSTANCE.sample_1_Menu.reset();
        Core.ACTIVE_SAMPLE_1 = 0;
    }

    void updateXPos()
    {
    }

    public static float getXPos()
    {
        return px;
    }

    public static float getEditXPos()
    {
        // pos is page 8's offset from the screen: 0 on page 8 and -Screen.width on page 9, and the
        // result is 1 anywhere between.
        float pos = (8 * Screen.width) + px;
        float returnValue = 0;

        if (pos >= -(Screen.width * 1) && pos < 106)
        {
            // To the right of page 8 the value fades from 1 to 0 over 106 pixels: pos = 53 gives
            // 0.5, and pos of 106 or more keeps 0.
            returnValue = 1f - pos / 106;

            if (pos < 0)
            {
                returnValue = 1;
            }
            if (pos > 106)
            {
                returnValue = 0;
            }
        }

        if (pos <= -(Screen.width * 1))
        {
            // Past page 9 it fades again: at the lowest px, pos = -W - 100 gives 1 - 100/106,
            // about 0.06.
            returnValue = 1 + (pos + (Screen.width * 1)) / 106;
        }
        if (!INSTANCE.undoAvalible)
        {
            return 0;
        }
        else
        {
            return returnValue;
        }
    }
}
