using UnityEngine;
using admob;

public class mainmenuads : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {
        // Removes the large right banner left from an earlier scene. Other tags stay shown.
        admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");

    }

    // Update is called once per frame
    void Update()
    {

    }
}
