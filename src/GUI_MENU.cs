/*
 * Base for drawer pages: keeps a page rect set id screen widths right of the drawer's x offset and
 * at the drawer's y. It also holds an active flag and a vertical drag scroll with momentum. Init
 * must run first, since setXPosition uses the id and width it stores. The shown pages read getRect
 * in OnGUI and check Core.BLOCK to tell a tap from a drag.
 */
using UnityEngine;

public class GUI_MENU : MonoBehaviour {	
	public bool visible = true;
	private bool _active;
	
	private int id;
	private float xPos;
	private float yPos;
	private float width;
	private float height;
	private Rect rect;
	
	//scroll variables
	private float _startY;
	private float _startMenuY;
	private bool _mouseDown;
	public Vector2 scrollViewVector = Vector2.zero;
	public bool itemBlock;
	
	public float scrollSpeed;
	private float previewMouseYPos;
	
	private bool scrolled;
	
	void Start () {
	}
	
	public void Init(int idValue){
		id = idValue;
		width = Screen.width;
		height = 200;
		// Example: page 2 on a 1024-wide screen starts at x 2048, and setXPosition shifts all
		// pages together.
		xPos = id*width;
		yPos = Screen.height - height;
		rect = new Rect(xPos, yPos, width, height);
	}
	
	public Rect getRect(){
		return rect;
	}
	
	public void setXPosition(float px){
		rect.x = px + id*width;
		rect.y = GUI_Drawer.getYPos();
	}
	
	public void drawBackground(){
	}
	
	public void active(){
		_active = true;
	}
	
	public void deactive(){
		_active = false;
	}
	
	public bool isActive(){
		return _active;
	}
	
	/// <summary>
	/// Follows the drawer position even when inactive; only active pages track drags.
	/// </summary>
	public void UpdateScroll () {
		setXPosition(GUI_Drawer_Menu.getXPos());
		if(!isActive()) return;
		
		if(Input.GetMouseButtonDown(0) && !_mouseDown){
			// Mouse y counts up from the bottom while GUI y counts down from the top. Example:
			// screen height 768 and drawer y 568 accept presses with mouse y below 200.
			if(Input.mousePosition.y < (Screen.height - GUI_Drawer.getYPos())){
				_startY = Input.mousePosition.y;
				_startMenuY = scrollViewVector.y;
				
				previewMouseYPos = Input.mousePosition.y;
				_mouseDown = true;
				scrollSpeed = 0;
				scrolled = false;
				// Clears BLOCK so a new press can count as a tap.
				Core.BLOCK = false;
			}
		}
		
		if(Input.GetMouseButtonUp(0) && _mouseDown ){
			_mouseDown = false;
			scrolled = false;
		}
		
		if(_mouseDown ){
			float yval = Input.mousePosition.y - _startY;
			
			// Once the movement passes Core.yLockSize, the drag is latched as a scroll. _startY
			// moves by yLockSize toward the finger, so the content does not jump by the dead zone.
			if(Mathf.Abs(yval) > Core.yLockSize && !scrolled){
				if(yval > 0){
					_startY += Core.yLockSize;
				} else {
					_startY -= Core.yLockSize;
				}
				scrolled = true;
			}
			
			if(scrolled){
				if(yval > 0){
					yval = (Input.mousePosition.y) - _startY;
				} else {
					yval = (Input.mousePosition.y) - _startY;
				}				
				// BLOCK stays true until the next press, so buttons ignore the release that ends a
				// drag.
				Core.BLOCK = true;
			}
			
			// Speed is a smoothed per-frame delta: a third of the movement is added, then the sum
			// is scaled by 0.75. Example: 30 pixels of movement from rest gives (0 + 10) * 0.75 =
			// 7.5.
			scrollSpeed += (Input.mousePosition.y - previewMouseYPos)/3f;
			scrollSpeed *= 0.75f;
			
			previewMouseYPos = Input.mousePosition.y;
			
			// The content follows the finger only while GUI_Drawer_Menu.xLock is false.
			if(scrolled && !GUI_Drawer_Menu.xLock){
				itemBlock = true;
				if(yval > 0){
					scrollViewVector.y = _startMenuY + yval;					
				} else {
					scrollViewVector.y = _startMenuY + yval;
				}
			} else {
				itemBlock = false;
			}
		} else {
			// After release the content coasts and speed loses 5% each frame, so 7.5 becomes
			// 7.125.
			scrollViewVector.y += scrollSpeed;
			scrollSpeed *= 0.95f;
		}		
	}
}
