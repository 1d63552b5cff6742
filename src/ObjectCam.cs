using UnityEngine;

/// <summary>
/// Turns the camera around the target when the player drags above the drawer in edit mode, while
/// not drawing. CameraMove turns it off while it tweens the camera.
/// </summary>
public class ObjectCam : MonoBehaviour {

	public GameObject target;

	public static bool enabled = false;
	public static ObjectCam INSTANCE;

	float distance;
	float height;
	float angle;

	bool dragging;
	float startX;
	float startAngle;

	void Start(){
		INSTANCE = this;
	}

	/// <summary>
	/// Takes the orbit from this position: its horizontal distance, height and angle around the
	/// target.
	/// </summary>
	public static void resetCamera(Vector3 position){
		INSTANCE.setOrbit(position);
	}

	void setOrbit(Vector3 position){
		Vector3 center = target.transform.position;
		float dx = position.x - center.x;
		float dz = position.z - center.z;
		distance = Mathf.Sqrt(dx*dx + dz*dz);
		height = position.y - center.y;
		// The camera sits behind the target along its own facing, so the angle is that of -offset.
		angle = Mathf.Atan2(-dx, -dz)*Mathf.Rad2Deg;
	}

	void Update(){
		if(!enabled || !Core.EDIT_MODE || Core.DRAW_MODE){
			dragging = false;
			return;
		}

		// Input y counts from the bottom and the drawer's y from the top.
		if(Input.GetMouseButtonDown(0) && Input.mousePosition.y > Screen.height - GUI_Drawer.getYPos()){
			dragging = true;
			startX = Input.mousePosition.x;
			startAngle = angle;
		}

		if(!dragging) return;

		if(!Input.GetMouseButton(0)){
			dragging = false;
			return;
		}

		// Half a degree per pixel.
		angle = startAngle + (Input.mousePosition.x - startX)*0.5f;
		float r = angle*Mathf.Deg2Rad;
		Vector3 center = target.transform.position;
		transform.position = new Vector3(center.x - Mathf.Sin(r)*distance, center.y + height, center.z - Mathf.Cos(r)*distance);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
	}
}
