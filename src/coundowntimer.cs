/*
 * Runs a level timer that lowers totaltime by one every two seconds of scaled time and shows it in
 * timeleft. When time runs out it freezes the game and shows the overtimer panel, native banners
 * and one interstitial. Start initializes the ad SDKs so these ads can load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;

public class Coundowntimer : MonoBehaviour {

	public int totaltime;
	public GameObject over;
	public Text timeleft;
	void Start () {
		StartCoroutine(countdown());
		over = GameObject.Find ("overtimer");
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
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator countdown () {
		while (true) {
			// Only the exact value -1 ends the game, and only while drop.drop1 is false. With
			// timeScale 0 the WaitForSeconds below no longer elapses, so the loop stays there.
			if(totaltime == -1 && !drop.drop1)
			{

				over.transform.localScale = new Vector3(1,1,1);
				Time.timeScale = 0;
				AudioListener.volume=0;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LARGE_ID", "Nativelarge_RIGHT");
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_SMALL_ID", "Nativesmall_right");
				if(HZInterstitialAd.isAvailable())
					HZInterstitialAd.Show();
				else if(Advertisement.IsReady())
					Advertisement.Show();
				else
					AppLovin.ShowInterstitial();
			}
			yield return new WaitForSeconds(2);
			// E.g. totaltime 30 reaches -1 after 31 waits, about 62 s, and the check at the top of
			// the loop then fires at once.
			totaltime--;
			timeleft.text = totaltime.ToString ();
		}

	}
}
