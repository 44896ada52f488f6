/*
 * Pauses and resumes play from a UI toggle and shows ads while paused. Start restores normal time
 * and volume, initializes the ad SDKs and preloads interstitials. pause flips the paused flag,
 * then either freezes the game and shows the menu, one interstitial and two named native banners,
 * or removes banners by name and restores time and volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;

public class PauseScript : MonoBehaviour {

	public GameObject pausemenu;
	public GameObject controlchange;
	public bool paused;


	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		AudioListener.volume=1;
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_AD_UNIT_ID","YOUR_ADMOB_AD_UNIT_ID");
		admob.Admob.Instance().loadInterstitial();
		//unityad
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		//heyzap
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();

		paused = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void pause()
	{

			paused = !paused;
			
		if (paused) 
		{
			
			Time.timeScale=0;
			AudioListener.volume = 0;
			pausemenu.SetActive(true);
			// Only one interstitial is shown: Unity Ads if ready, else a preloaded AppLovin one,
			// else Heyzap.
			if(Advertisement.IsReady())
				Advertisement.Show();
			else if(AppLovin.IsPreloadedInterstitialVideo())
				AppLovin.ShowInterstitial();
			else
				HZInterstitialAd.Show();
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LARGE_ID", "Nativelarge_RIGHT");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_SMALL_ID", "Nativesmall_right");

			
			// Looked up by name on each pause; if no object has this name, Find returns null and
			// the call below throws. Resuming does not restore the steering here.
			controlchange = GameObject.Find("control change Button");
			controlchange.gameObject.GetComponent<changecontrol>().hidesteering();
		}
		else if (!paused) 
		{
			admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
			admob.Admob.Instance().removeNativeBanner("Nativelarge_left");
			admob.Admob.Instance().removeNativeBanner("Nativesmall_right");
			Time.timeScale=1;
			AudioListener.volume = 1;
			pausemenu.SetActive (false);

			
		}

	}



}	
