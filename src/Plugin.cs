/*
 * Wraps native iOS functions for alerts, a rating prompt and a splash screen, and routes analytics
 * text to `API.Design.NewEvent`. Each native wrapper calls its extern only when
 * `Application.platform` is `IPhonePlayer`, so on any other platform it does nothing. Alert
 * callbacks are named by a receiver object string and a method name string per button. The two
 * analytics methods call no extern and run on every platform.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using GoogleAds;
using GA;

public class Plugin
{
	/// <summary>
	/// "__Internal" binds these symbols to native code linked statically into the iOS player, so
	/// they must only be called on iOS, as the guarded wrappers below do.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void showInfoAlert ( string heading, string msg, string cancelButtonText, string callbackObject, string callbackMethod);
	
	[DllImport ("__Internal")]
	private static extern void showConfirmAlert ( string heading, string msg, string cancelButtonText, string confirmButtonText,  string cancelCallbackObject, string cancelCallbackMethod, string confirmCallbackObject, string confirmCallbackMethod);
	
	[DllImport ("__Internal")]
	private static extern void showBuyAlert ( string heading, string msg, string cancelButtonText, string buyButtonText, string buyAllButtonText, string callbackObject, string cancelCallbackMethod, string buyCallbackMethod, string buyAllCallbackMethod);
	
	[DllImport ("__Internal")]
	private static extern void showBuyAlertWithShare ( string heading, string msg, string cancelButtonText, string buyButtonText, string buyAllButtonText, string shareButtonText, string callbackObject, string cancelCallbackMethod, string buyCallbackMethod, string buyAllCallbackMethod, string shareCallbackMethod);
    
    [DllImport ("__Internal")]
    private static extern void initiRate();
    
    [DllImport ("__Internal")]
    private static extern void showSplashScreen();
    
    [DllImport ("__Internal")]
    private static extern void hideSplashScreen();
    
    [DllImport ("__Internal")]
    private static extern void sendEventWithCategory(string category, string action, string label);
    
    [DllImport ("__Internal")]
    private static extern void sendView(string viewName);
    
    /// <summary>
    /// Passes empty strings for the callback object and method, so this alert names no callback
    /// target.
    /// </summary>
    public static void ShowInfoAlert ( string heading, string msg, string cancelButtonText)
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) showInfoAlert( heading, msg, cancelButtonText, string.Empty, string.Empty);
    }
    
    public static void ShowInfoAlert ( string heading, string msg, string cancelButtonText, string callbackObject, string callbackMethod)
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) showInfoAlert( heading, msg, cancelButtonText, callbackObject, callbackMethod);
    }
    
    /// <summary>
    /// The cancel callback pair is sent as empty strings, so only the confirm button gets a
    /// callback target.
    /// </summary>
    public static void ShowConfirmAlert ( string heading, string msg, string cancelButtonText, string confirmButtonText, string confirmCallbackObject, string confirmCallbackMethod)
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) showConfirmAlert( heading, msg, cancelButtonText, confirmButtonText, string.Empty, string.Empty, confirmCallbackObject, confirmCallbackMethod);
    }
    
    public static void ShowConfirmAlert ( string heading, string msg, string cancelButtonText, string confirmButtonText, string cancelCallbackObject, string cancelCallbackMethod, string confirmCallbackObject, string confirmCallbackMethod)
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) showConfirmAlert( heading, msg, cancelButtonText, confirmButtonText, cancelCallbackObject, cancelCallbackMethod, confirmCallbackObject, confirmCallbackMethod);
    }
    
    /// <summary>
    /// One callback object receives every button, and each button picks a different method on it.
    /// </summary>
    public static void ShowBuyAlert ( string heading, string msg, string cancelButtonText, string buyButtonText, string buyAllButtonText, string callbackObject, string cancelCallbackMethod, string buyCallbackMethod, string buyAllCallbackMethod )
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) showBuyAlert( heading, msg, cancelButtonText, buyButtonText, buyAllButtonText, callbackObject, cancelCallbackMethod, buyCallbackMethod, buyAllCallbackMethod);
    }
    
    /// <summary>
    /// The public name puts "WithShare" after "Alert", while the native function puts it at the
    /// end.
    /// </summary>
    public static void ShowBuyWithShareAlert ( string heading, string msg, string cancelButtonText, string buyButtonText, string buyAllButtonText, string shareButtonText, string callbackObject, string cancelCallbackMethod, string buyCallbackMethod, string buyAllCallbackMethod, string shareCallbackMethod )
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) showBuyAlertWithShare( heading, msg, cancelButtonText, buyButtonText, buyAllButtonText, shareButtonText, callbackObject, cancelCallbackMethod, buyCallbackMethod, buyAllCallbackMethod, shareCallbackMethod);
    }
    /// <summary>
    /// Forwards to the native `initiRate` only on iOS.
    /// </summary>
    public static void InitiRate()
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) initiRate();
    }
    
    /// <summary>
    /// `ShowSplash` and `HideSplash` each forward to their native counterpart only on iOS.
    /// </summary>
    public static void ShowSplash()
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer) showSplashScreen();
    }
    public static void HideSplash()
    {
		if(Application.platform==RuntimePlatform.IPhonePlayer)	hideSplashScreen();
    }
    /// <summary>
    /// Joins the three parts with two spaces each, so ("Menu", "Tap", "Play") is sent as "Menu  Tap
    /// Play".
    /// </summary>
    public static void SendEventWithCategory(string category, string action, string label) {
        API.Design.NewEvent(category + "  " + action + "  " + label);
    }
    /// <summary>
    /// Prefixes the name, so "Shop" is sent as "View: Shop".
    /// </summary>
    public static void SendView(string viewName) {
        API.Design.NewEvent("View: " + viewName);
    }
}
