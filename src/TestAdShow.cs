using UnityEngine;

public class TestAdShow : MonoBehaviour {
	private GoogleMobileAds.Api.BannerView banner;
	private string BannerAdid;
	// Use this for initialization
	void Start () {
		// Only a stored "BannerHide" value of 1 shows a banner; a missing key reads as 0.
		if (PlayerPrefs.GetInt ("BannerHide") == 1) {
			RequestBanner ();
			// RequestBanner must run first because it creates banner.
			banner.Show ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI ()
	{
	}

	void OnDestroy ()
	{
		// banner stays null when Start skipped the request, so Destroy runs only for a created
		// banner.
		if (banner != null)
			banner.Destroy ();
	}

	private void RequestBanner()
	{
		BannerAdid = "YOUR_ADMOB_BANNER_AD_UNIT_ID"; //Google AdMob
		banner = new GoogleMobileAds.Api.BannerView (BannerAdid, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder ().Build ();
		banner.LoadAd (request);
	}
}
