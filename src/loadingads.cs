/*
 * Runs a loading screen. Start unfreezes time, prepares an AdMob interstitial and rebuilds the
 * native banners, ending with a single large centred one; it shows the interstitial only when at
 * least 4 seconds of game time have passed. After 6 s, gotogame hides this screen, activates sound
 * and re-shows the corner banners except the large left one.
 */
using UnityEngine;
using System.Collections;
using admob;
using Heyzap;

public class loadingads : MonoBehaviour {
	public GameObject sound;
	// Use this for initialization
	void Start () {
        // This undoes the timeScale of 0 set at game over; without it, the WaitForSeconds in
        // gotogame would never finish.
        Time.timeScale = 1;
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_INTERSTITIAL_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        // Banners are addressed by the name string given when shown. After the show and remove
        // calls below, only the 480x320 middle-centre banner remains, stored under the
        // Nativelarge_RIGHT name.
        admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
        admob.Admob.Instance().removeNativeBanner("Nativesmall_left");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_SMALL_RIGHT_ID", "Nativesmall_right");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_SMALL_LEFT_ID", "Nativesmall_left");

        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LARGE_RIGHT_ID", "Nativelarge_RIGHT");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_LARGE_LEFT_ID", "Nativelarge_left");
        admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
        admob.Admob.Instance().removeNativeBanner("Nativelarge_left");
        admob.Admob.Instance().removeNativeBanner("Nativesmall_right");
        admob.Admob.Instance().removeNativeBanner("Nativesmall_left");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(480, 320), AdPosition.MIDDLE_CENTER, 0, "YOUR_ADMOB_NATIVE_LARGE_RIGHT_ID", "Nativelarge_RIGHT");

        // Time.time counts from game start, not from this scene's load, so a loading screen within
        // the first 4 seconds skips the interstitial and later ones show it.
        if (Time.time < 4)
        {
            
        }

        else
        {

            // The interstitial is reloaded right after showing so the next loading screen has one
            // ready.
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

     

            StartCoroutine(gotogame());

    }
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator gotogame(){
		yield return new WaitForSeconds (6.0f);
		// The lines after this still run, because deactivation stops the coroutine only at its
		// next yield and there is none.
		this.gameObject.SetActive (false);
			sound.SetActive(true);
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_SMALL_RIGHT_ID", "Nativesmall_right");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_SMALL_LEFT_ID", "Nativesmall_left");

        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LARGE_RIGHT_ID", "Nativelarge_RIGHT");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_LARGE_LEFT_ID", "Nativelarge_left");

        // This removes the large left banner shown just above, leaving the two small banners and
        // the large right one.
        admob.Admob.Instance().removeNativeBanner("Nativelarge_left");
    }

}
