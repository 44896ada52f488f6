using UnityEngine;
using admob;

public class playareaads : MonoBehaviour {



    // Use this for initialization
    void Start () {

        // Only three tags are removed; Nativesmall_left stays if it was shown.
        admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
        admob.Admob.Instance().removeNativeBanner("Nativelarge_left");
        admob.Admob.Instance().removeNativeBanner("Nativesmall_right");

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
