// Stand-in for the AdMob part of the Android Native plugin: a banner with a height, and an
// interstitial that loads at once; everything is printed (source "ad"). It also holds the empty
// GoogleAds namespace that the game's files import.
using UnityEngine;
using UnionAssets.FLE;

public enum GADBannerSize { SMART_BANNER }

public enum GADInAppResolution { RESOLUTION_SUCCESS }

public class GoogleMobileAdBanner {
	public int height;
}

public class AndroidAdMobController : EventDispatcher {
	private static AndroidAdMobController _instance;

	public static AndroidAdMobController instance {
		get {
			if (_instance == null)
				_instance = new AndroidAdMobController();
			return _instance;
		}
	}

	public void Init(string bannerUnitId) {
	}

	public void SetInterstisialsUnitID(string unitId) {
	}

	// A smart banner is 32, 50 or 90 dp high, depending on the screen height in dp.
	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) {
		float dp = (Screen.dpi == 0 ? 160f : Screen.dpi) / 160f;
		float screenDp = Screen.height / dp;
		float bannerDp = screenDp <= 400 ? 32 : screenDp <= 720 ? 50 : 90;
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner();
		banner.height = (int)(bannerDp * dp + 0.5f);
		Player.Print("ad", "banner " + banner.height);
		return banner;
	}

	public void StartInterstitialAd() {
		LoadInterstitialAd();
	}

	public void LoadInterstitialAd() {
		Player.Print("ad", "interstitial loaded");
		dispatch("on_interstitial_ad_loaded");
	}

	public void ShowInterstitialAd() {
		Player.Print("ad", "interstitial shown");
		dispatch("on_interstitial_ad_opened");
	}

	public void RecordInAppResolution(GADInAppResolution resolution) {
	}
}

namespace GoogleAds {
	internal class Placeholder {
	}
}
