/*
 * Ends the run when the player enters this trigger. It shows native banners and one interstitial,
 * vibrates, reveals the object named over by scaling it to full size, mutes audio and freezes
 * time. Start finds that object and initializes and preloads each ad network beforehand.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;
using Heyzap;

public class gameover : MonoBehaviour {
	public GameObject over1;



    // Use this for initialization
    void Start()
    {
        // Find sees only active objects, so over must be active at start; it is revealed later by
        // changing its scale rather than through SetActive.
        over1 = GameObject.Find("over");
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_INTERSTITIAL_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
         HZInterstitialAd.Fetch();

    }
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{

		if (other.tag == "Player") {



            admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LARGE_RIGHT_ID", "Nativelarge_RIGHT");
            admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_SMALL_RIGHT_ID", "Nativesmall_right");



            // The order here is Heyzap first, then Unity Ads if ready; the final AppLovin call is
            // made without checking that an ad is loaded.
            if (HZInterstitialAd.isAvailable())
            {
                HZInterstitialAd.Show();

            }
            else if (Advertisement.IsReady())

            {
              
                Advertisement.Show();

            }



            else
            {

                AppLovin.ShowInterstitial();
            }

            Handheld.Vibrate();
            Debug.Log("game is over");
            Handheld.Vibrate();
            over1.transform.localScale = new Vector3(1, 1, 1);
            AudioListener.volume = 0;
			// With timeScale at 0, physics and WaitForSeconds stop; loadingads sets it back to 1
			// in its Start.
			Time.timeScale = 0;
		}
	}
}
