using UnityEngine;

public class playhorn : MonoBehaviour {
	public AudioClip impact;
	public AudioSource audio;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void playhorn1(){
		// PlayOneShot layers over any horn already playing, at 0.7 volume.
		audio.PlayOneShot (impact,0.7f);

	}
}
