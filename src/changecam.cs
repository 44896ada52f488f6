/*
 * Switches between two cameras. Each call to changecam1 flips orbit, so the first call after Start
 * shows orbitcam and hides rcccam, and the next call reverses that.
 */
using UnityEngine;

public class changecam : MonoBehaviour
{
    public GameObject rcccam;
    public GameObject orbitcam;
    bool orbit;

    // Use this for initialization
    void Start()
    {
        orbit = false;


    }

    // Update is called once per frame
    void Update()
    {

    }


    public void changecam1()
    {
        orbit = !orbit;
        if (orbit)
        {
            orbitcam.SetActive(true);
            rcccam.SetActive(false);

        }
        else
        {
            orbitcam.SetActive(false);
            rcccam.SetActive(true);
        }


    }




}
