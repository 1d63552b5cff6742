/*
 * Same static API as AndroidPlugin, but every body is empty, so each call here does nothing and
 * reaches no native code.
 */
using UnityEngine;

public class AndroidPlugin_ : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void showAlert(string ObjectName, string FunctionName, string AlertTitle, string AlertMessage, string PositiveButton, string NegativeButton){
	}
	
	public static void showShare(string title, string body, string dir, string imageName){
	}
	
	public static void screenToGallery(string dir, string imageName){
	}
	
	public static void showToast(string toast){
	}
}
