/*
 * Runs the drop-off sequence when the player first enters this trigger. It reveals the passengers
 * and swaps to a scripted camera; camswitch then freezes the bus and raises the static drop1 flag
 * that dropwalk polls to start passengers walking. After that it hands the camera back, shows an
 * interstitial and native banners, mutes audio, hides steering and deactivates this trigger. Start
 * locates the bus and finish camera and initializes the ad networks so an interstitial is
 * preloaded by then.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using admob;
using UnityEngine.Advertisements;
using Heyzap;
public class drop : MonoBehaviour {
	public GameObject controlchange;
	public AudioClip impact;
	public AudioSource audio;
	/// <summary>
	/// Counts player entries; only the first (entries becomes 1) passes the entries &lt; 2 test, so
	/// later entries do nothing beyond hiding gola.
	/// </summary>
	int entries;
	/// <summary>
	/// This is static so dropwalk can read it without a reference, and Start resets it because
	/// static values outlive a scene reload.
	/// </summary>
	public static bool drop1;
	public GameObject animatedcam;
	public GameObject rcccam;
	public GameObject fade;
	public GameObject passangers;
	public GameObject passangers1;
	public GameObject passangers2;
	public GameObject gola;
	public GameObject p;



	// Use this for initialization
	void Start () {
		drop1 = false;
			p = GameObject.FindGameObjectWithTag ("bus");

		animatedcam = GameObject.Find ("finishcam");
		animatedcam.SetActive (false);
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_INTERSTITIAL_ID","YOUR_ADMOB_INTERSTITIAL_ID");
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
				// The button is found by name at entry time, so it must be active then; camswitch
				// uses it at the end to hide steering.
				controlchange = GameObject.Find("control change Button");

            gola.SetActive(false);
			entries++;
			if (entries < 2) {
				Debug.Log (entries);
				passangers.SetActive (true);
				passangers1.SetActive (true);
				passangers2.SetActive (true);
				animatedcam.SetActive (true);
				rcccam.SetActive (false);
				// While disabled, the car camera is parented to the bus so it travels with it;
				// camswitch later moves it to the animated camera's pose and unparents it.
				rcccam.transform.SetParent(p.transform);
				rcccam.GetComponent<RCCCarCamera> ().enabled = false;
				StartCoroutine (camswitch());
			} 
		}
	}

	IEnumerator camswitch()
	{
		yield return new WaitForSeconds (1f);
		// A kinematic body ignores forces, so the bus stays put while passengers walk off.
		p.GetComponent<Rigidbody> ().isKinematic  = true;
		audio.PlayOneShot (impact, 0.7f);
		drop1 = true;
		// Timeline from entry: freeze and drop1 at 1 s, camera moved at 8 s, fade at 9.6 s,
		// control restored at 9.9 s.
		yield return new WaitForSeconds (7f);
		rcccam.transform.position = animatedcam.transform.position;
		rcccam.transform.rotation = animatedcam.transform.rotation;
		rcccam.transform.SetParent(null);
		yield return new WaitForSeconds (1.6f);
		fade.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		rcccam.SetActive (true);
		rcccam.GetComponent<RCCCarCamera> ().enabled = true;
		p.GetComponent<Rigidbody> ().isKinematic  = false;
		animatedcam.SetActive (false);
   
        // Ad fallback order: Unity Ads if ready, then a preloaded AppLovin interstitial, otherwise
        // AdMob, which is reloaded right after showing so the next request has one ready.
        if (Advertisement.IsReady())

        {
            Advertisement.Show();
        }

        else if (AppLovin.IsPreloadedInterstitialVideo())
        {

            AppLovin.ShowInterstitial();
        }

        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LARGE_RIGHT_ID", "Nativelarge_RIGHT");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_SMALL_RIGHT_ID", "Nativesmall_right");

        levelndscript.totalenemy = 0;

        AudioListener.volume = 0;
        controlchange.gameObject.GetComponent<changecontrol>().hidesteering();
        // Deactivating this object ends the coroutine, so this has to be the last step.
        this.gameObject.SetActive (false);
	}
}
