/*
 * On start, removes the small right native banner. It then shows a 280 by 250 native banner at
 * bottom right and a 280 by 80 one at top left.
 */
using UnityEngine;
using admob;

public class Panelads : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {

        admob.Admob.Instance().removeNativeBanner("Nativesmall_right");

        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LARGE_RIGHT_ID", "Nativelarge_RIGHT");
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_SMALL_LEFT_ID", "Nativesmall_left");



    }

    // Update is called once per frame
    void Update()
    {

    }
}
