/*
 * On start, sets up AdMob with the two ID strings and requests an interstitial. It then removes
 * the four named native banners and shows one centred 480 by 320 native banner named
 * Nativelarge_RIGHT.
 */
using UnityEngine;
using admob;

public class MENULOADADS : MonoBehaviour {




    // Use this for initialization
    void Start () {

        admob.Admob.Instance().initAdmob("YOUR_ADMOB_INTERSTITIAL_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
        admob.Admob.Instance().removeNativeBanner("Nativelarge_left");
        admob.Admob.Instance().removeNativeBanner("Nativesmall_right");
        admob.Admob.Instance().removeNativeBanner("Nativesmall_left");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(480, 320), AdPosition.MIDDLE_CENTER, 0, "YOUR_ADMOB_NATIVE_LARGE_RIGHT_ID", "Nativelarge_RIGHT");



    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
