using UnityEngine;
using System.Collections;

public class playaudio : MonoBehaviour {
	public AudioClip message;
	public AudioSource audioS;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(playaudio1());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays the clip 1.5 s after load; it uses this object's own AudioSource, not the audioS
	/// field.
	/// </summary>
	IEnumerator playaudio1()
	{
		yield return new WaitForSeconds(1.5f);
		this.GetComponent<AudioSource>().PlayOneShot(message, 1);
	}
}
