/*
 * Tweens the camera with iTween between the menu pose captured in Start and a fixed model-viewing
 * pose, through a static INSTANCE that Start sets. Leaving for the menu disables ObjectCam.
 * Arriving at the model pose calls cameraDone, which resets ObjectCam to the reached position and
 * enables it again.
 */
using UnityEngine;
using System.Collections;

public class CameraMove : MonoBehaviour {

	private Vector3 startPosition;
	private Vector3 startRotation;
	
	public static CameraMove INSTANCE;
	
	// Use this for initialization
	void Start () {
	
		INSTANCE = this;
	
		// Captured once in Start; goToMenu returns to exactly this pose.
		startPosition = new Vector3(transform.position.x,transform.position.y, transform.position.z);
		startRotation = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,transform.eulerAngles.z);
	
	}
	
	public static void showMenu(){
		INSTANCE.goToMenu();
	}
	
	private void goToMenu(){
		ObjectCam.enabled  = false;
		Hashtable moveHash = iTween.Hash();
		moveHash.Add("x", startPosition.x);
		moveHash.Add("y", startPosition.y);
		moveHash.Add("z", startPosition.z);
		moveHash.Add("time", 1);
		moveHash.Add("delay", 0);
		moveHash.Add("EaseType", "linear");
		iTween.MoveTo(this.gameObject, moveHash);
		
		Hashtable rotateHash = iTween.Hash();
		rotateHash.Add("x", startRotation.x);
		rotateHash.Add("y", startRotation.y);
		rotateHash.Add("z", startRotation.z);
		rotateHash.Add("time", 1f);
		rotateHash.Add("delay", 0f);
		rotateHash.Add("EaseType", "linear");
		iTween.RotateTo(this.gameObject, rotateHash);
	}
	
	
	public static void showModel(string oncomplete = "", object oncompletetarget = null){
		INSTANCE.goToModel(oncomplete, oncompletetarget);
	}
	
	public static void showModelGallery(){
		INSTANCE.goToGalleryModel();
	}
	
	/// <summary>
	/// Both tweens last 1 second with no delay. The move tween always calls cameraDone when it
	/// completes. The caller's callback goes on the rotation tween instead, and only when
	/// oncompletetarget is non-null; a name passed without a target is ignored.
	/// </summary>
	private void goToModel(string oncomplete = "", object oncompletetarget = null){
		Hashtable moveHash = iTween.Hash();
		moveHash.Add("x", 0);
		moveHash.Add("y", 3.418855f);
		moveHash.Add("z", -4.308298f);
		moveHash.Add("time", 1);
		moveHash.Add("delay", 0);
		moveHash.Add("EaseType", "linear");
		moveHash.Add("oncomplete", "cameraDone");
		moveHash.Add("oncompletetarget", this.gameObject);
		
		iTween.MoveTo(this.gameObject, moveHash);
		
		Hashtable rotateHash = iTween.Hash();
		rotateHash.Add("x", 38.4338f);
		rotateHash.Add("y", 0);
		rotateHash.Add("z", 0);
		rotateHash.Add("time", 1f);
		rotateHash.Add("delay", 0f);
		rotateHash.Add("EaseType", "linear");
		if(oncompletetarget != null){
			rotateHash.Add("oncomplete", oncomplete);
			rotateHash.Add("oncompletetarget", oncompletetarget);
		}
		iTween.RotateTo(this.gameObject, rotateHash);
	}
	
	/// <summary>
	/// Same target pose and cameraDone hook as goToModel, but it takes no caller callback.
	/// </summary>
	private void goToGalleryModel(){
		Hashtable moveHash = iTween.Hash();
		moveHash.Add("x", 0);
		moveHash.Add("y", 3.418855f);
		moveHash.Add("z", -4.308298f);
		moveHash.Add("time", 1);
		moveHash.Add("delay", 0);
		moveHash.Add("EaseType", "linear");
		moveHash.Add("oncomplete", "cameraDone");
		moveHash.Add("oncompletetarget", this.gameObject);
		
		iTween.MoveTo(this.gameObject, moveHash);
		
		Hashtable rotateHash = iTween.Hash();
		rotateHash.Add("x", 38.4338f);
		rotateHash.Add("y", 0);
		rotateHash.Add("z", 0);
		rotateHash.Add("time", 1f);
		rotateHash.Add("delay", 0f);
		rotateHash.Add("EaseType", "linear");
		iTween.RotateTo(this.gameObject, rotateHash);
	}
	
	
	void cameraMenuDone(){
	}
	
	void cameraDone(){
		// Runs from the move tween's oncomplete, so the position passed on is the model pose
		// reached at the end of the tween.
		ObjectCam.resetCamera(this.gameObject.transform.position);
		ObjectCam.enabled  = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
