/*
 * Creates a standard banner anchored to the bottom of the screen when the object starts. It
 * requests an ad with the simulator and two listed devices marked as test devices, then hides the
 * banner at once so it stays out of sight until admob_show is called.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;


using GoogleMobileAds.Api;

public class admob_script : MonoBehaviour {

	private string device_id;
	private string AD_ID;
	private string APP_ID;
	private BannerView bannerView;
	void Start(){
		APP_ID 							= "ADMOB_APP_ID_PLACEHOLDER";
		AD_ID 							= "ADMOB_BANNER_UNIT_ID_PLACEHOLDER";
		bannerView 						= new BannerView(AD_ID, AdSize.Banner, AdPosition.Bottom);
		AdRequest request 				= new AdRequest.Builder().
			AddTestDevice(AdRequest.TestDeviceSimulator).
			AddTestDevice("TEST_DEVICE_ID_1_PLACEHOLDER").
			AddTestDevice("TEST_DEVICE_ID_2_PLACEHOLDER").
			Build();
		bannerView.LoadAd				(request);
		bannerView.Hide					();
	}

	/// <summary>
	/// bannerView is only created in Start, so this must not be called before Start has run.
	/// </summary>
	public	void admob_show				(){
		bannerView.Show					();
	}

	public	void admob_hide				(){
		bannerView.Hide					();
	}
}
