/*
 * Wraps an AdMob controller for a top banner and interstitial ads. Start stores the instance, sets
 * unit IDs, registers listeners, creates the banner and starts interstitial loading. The static
 * showAd and showAdAfterClick calls go through that instance, so Start must have run first. Loaded
 * and opened events toggle the readiness flag that showAd checks.
 */
using UnityEngine;

public class Advertisement : MonoBehaviour {
	private const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
	private const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-0000000000000000/1111111111";

	private const int adTargetCount =10;
	private GoogleMobileAdBanner banner1;
	private GoogleMobileAdBanner banner2;
	
	private bool IsInterstisialsAdReady = false;

	public static Advertisement INSTANCE;
	// Use this for initialization
	void Start () {

		INSTANCE =this;
		
		AndroidAdMobController.instance.Init(MY_BANNERS_AD_UNIT_ID);
		
		AndroidAdMobController.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID); 
		
		AndroidAdMobController.instance.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		AndroidAdMobController.instance.addEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);
		AndroidAdMobController.instance.addEventListener("on_ad_purchase_request", OnInAppRequest);

		
		banner2 = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER);
		StartInterstitialAd();
	}
	
	void FixedUpdate(){
		// Reserves the banner height plus 10 units of padding, e.g. a 50-unit banner gives 60.
		Core.adHeight = banner2.height + adTargetCount;
	}
	
	/// <summary>
	/// Starts at 5, so the first interstitial comes on the 5th counted click; after the reset to 0
	/// it takes 10 more.
	/// </summary>
	private static int adCount = 5;

	
	private void StartInterstitialAd() {
		AndroidAdMobController.instance.StartInterstitialAd();
	}
	
	private void LoadInterstitialAd() {
		AndroidAdMobController.instance.LoadInterstitialAd();
	}
	
	private void ShowInterstitialAd() {
		AndroidAdMobController.instance.ShowInterstitialAd();
	}
	

	
	private void OnInterstisialsLoaded() {
		IsInterstisialsAdReady = true;
	}
	
	void OnInterstisialsOpen() {
		IsInterstisialsAdReady = false;
	}
	
	
	void OnInAppRequest(UnionAssets.FLE.CEvent e) {
		string productId = (string) e.data;
		
		AN_PoupsProxy.showMessage( "In App Request", "In App Request for product Id: " + productId + " received");
		AndroidAdMobController.instance.RecordInAppResolution(GADInAppResolution.RESOLUTION_SUCCESS);
	}

	public void initADD(bool tablet){
	}
	
	public static void showAd(){
 		if(Application.isEditor)
			return;
		// When no ad is ready, this call only requests a load and shows nothing; a later call
		// after the loaded event shows it.
		if(INSTANCE.IsInterstisialsAdReady)
			INSTANCE.ShowInterstitialAd();
		else
			INSTANCE.LoadInterstitialAd();
	}
	
	public static void showAdAfterClick(){
		if(Application.isEditor)
			return;
		adCount++;
		if(adCount == adTargetCount){
			showAd();
			adCount = 0;
		}
	}
}
