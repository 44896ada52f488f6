/*
 * Plays intermittent thunder when the stored weather is rain; for any other weather, Start
 * deactivates this object and the rain object. Each loop waits a random time, hides this object,
 * waits the same time again, then shows it and plays one of two thunder clips.
 */
using UnityEngine;
using System.Collections;

public class thundermanager : MonoBehaviour {
    public AudioClip thundersound;
    public AudioClip thunder2;
    public AudioSource audio;
    public GameObject rain;
    // Use this for initialization
    void Start () {
        if (changeweather.weather != "rain")
        {
            gameObject.SetActive(false);
            rain.SetActive(false);
        }
        gameObject.transform.localScale = new Vector3(0, 0, 0);
        StartCoroutine(thunderstrom());

    }
	
	// Update is called once per frame
	void Update () {
	
	}





    IEnumerator thunderstrom()
    {
       
		while (true) {
			Debug.Log ("coroutine called");
			// The float overload gives a value from 2 to 3.9, while the int overload with (0, 2)
			// excludes 2 and gives 0 or 1. For example, wait = 3 makes one cycle last 6 s.
			float wait = Random.Range (2, 3.9f);
			int sound = Random.Range (0, 2);
			yield return new WaitForSeconds (wait);
			gameObject.transform.localScale = new Vector3 (0, 0, 0);
			yield return new WaitForSeconds (wait);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);

			if (sound == 0) {
				audio.PlayOneShot (thundersound, 0.7f);
			} else {
				audio.PlayOneShot (thunder2, 0.7f);
			}
		}




    }




}
