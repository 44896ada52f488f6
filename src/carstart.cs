/*
 * Hides the driving UI behind a start object. 0.16 s after start, disablecanvas mutes all audio
 * and deactivates RCCCanvas. start1 later unmutes, plays the impact clip and hides this object,
 * then restores the canvas half a second on and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class carstart : MonoBehaviour
{
    public GameObject rcccanvas;
    public AudioClip impact;
    public AudioSource audio;

    // Use this for initialization
    void Start()
    {
        rcccanvas = GameObject.Find("RCCCanvas");

        StartCoroutine(disablecanvas());

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator disablecanvas()
    {

        yield return new WaitForSeconds(0.16f);
        AudioListener.volume = 0;
        rcccanvas.SetActive(false);
    }

   

    public void start1()
    {
        StartCoroutine(startcar());
    }

    public IEnumerator startcar()
    {

        
        // The listener was muted by disablecanvas, so volume must come back before PlayOneShot or
        // the clip is inaudible.
        AudioListener.volume = 1;
        audio.PlayOneShot(impact, 0.7f);
        // Zero scale hides the object while it stays active; deactivating it now would stop this
        // coroutine before the canvas is restored.
        gameObject.transform.localScale = new Vector3(0, 0, 0);
        yield return new WaitForSeconds(0.5f);
        rcccanvas.SetActive(true);
        gameObject.SetActive(false);

    }




}
