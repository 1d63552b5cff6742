/*
 * Static bridges to a Java activity class for alerts, sharing and toasts, plus a helper that moves
 * a saved screenshot into a fixed gallery folder. That helper keeps the destination in static
 * fields. Only showAlert skips the native call inside the editor.
 */
using UnityEngine;
using System.IO;
using System;

public class AndroidPlugin : MonoBehaviour {

	public static string LAST_SCREEN_NAME;
	public static string LAST_SCREEN_FILE_NAME;
	public static string LAST_SCREEN_DIR_NAME;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void showAlert(string ObjectName, string FunctionName, string AlertTitle, string AlertMessage, string PositiveButton, string NegativeButton){
		if(Application.isEditor)
			return;
		AndroidJavaClass activityClass;
		activityClass = new AndroidJavaClass("my.android.game.AdMobUnityActivity");
		activityClass.CallStatic("showAlert", ObjectName, FunctionName, AlertTitle, AlertMessage, PositiveButton, NegativeButton);
	}
	
	public static void showShare(string title, string body, string dir, string imageName){
		AndroidJavaClass activityClass;
		activityClass = new AndroidJavaClass("my.android.game.AdMobUnityActivity");
		// The Java share method gets the caller's text with the directory and image name appended,
		// joined by two spaces.
		body += dir;
		body += "  ";
		body += imageName;
		activityClass.CallStatic("share", title, body, dir, imageName);
	}
	
	public static void screenToGallery(string dir, string imageName){
		string path = Path.Combine(dir, imageName);
		// The timestamp runs down to seconds, so names differ only between calls made in different
		// seconds.
		string fileName = "Egg_Screenshot_"+DateTime.Now.ToString("MMddyyyyHHmmss")+".png";
		string pathDes = "/sdcard/EasterEgg3DMaker/"+fileName;
		
		// These are set before the existence check, so they point at the destination even when no
		// file was moved.
		LAST_SCREEN_NAME = pathDes;
		LAST_SCREEN_FILE_NAME = fileName;
		LAST_SCREEN_DIR_NAME = "/sdcard/EasterEgg3DMaker/";
		
		if(File.Exists(path)){
			File.Move(path,pathDes);
		}else{
		}
	}
	
	
	public static void showToast(string toast){
		AndroidJavaClass activityClass;
		activityClass = new AndroidJavaClass("my.android.game.AdMobUnityActivity");
		activityClass.CallStatic("showToast",toast );
	}
	
}
