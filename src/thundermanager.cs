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
			float i = Random.Range (2, 3.9f);
			int t = Random.Range (0, 2);
			yield return new WaitForSeconds (i);
			gameObject.transform.localScale = new Vector3 (0, 0, 0);
			yield return new WaitForSeconds (i);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);

			if (t == 0) {
				audio.PlayOneShot (thundersound, 0.7f);
			} else {
				audio.PlayOneShot (thunder2, 0.7f);
			}
		}




    }




}
