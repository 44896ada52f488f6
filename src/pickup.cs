/*
 * Runs a passenger pickup when the player enters this trigger. It hides a marker, plays a sound
 * and shows the animated camera; camswitch then freezes the bus and sets the static pick flag that
 * passangerwalk polls to start passengers walking. After a fade it restores the bus and the camera
 * button, swaps the interior to the occupied version and deactivates itself. Start finds the
 * objects it needs and, after a short delay, the two interiors by tag.
 */
using UnityEngine;
using System.Collections;

public class pickup : MonoBehaviour {
	public AudioClip impact;
	public AudioSource audio;
	public static bool pick;
	public GameObject animatedcam;
	public GameObject fade;
	public GameObject camchange;
	public GameObject sprite;
	public GameObject p;
	public GameObject interiorempty;
	public GameObject interiorpassnger;


	// Use this for initialization
	void Start () {
		camchange = GameObject.Find ("camchange");
			p = GameObject.FindGameObjectWithTag ("bus");
		animatedcam  = GameObject.Find ("animcan");
		animatedcam.SetActive (false);
		StartCoroutine (interiorget());
					

	}

	void Update () {
	
	}
		
	/// <summary>
	/// Unlike drop, no counter guards this, so each entry before deactivation starts another
	/// camswitch.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			sprite.SetActive (false);
			audio.PlayOneShot (impact, 1.2f);
			animatedcam.SetActive (true);
			StartCoroutine (camswitch());
		}
	}

	IEnumerator interiorget()
	{
		
		// FindGameObjectWithTag sees only active objects, so both interiors must be active now;
		// the references are kept because the occupied one is then hidden and could no longer be
		// found.
		yield return new WaitForSeconds (0.16f);
		interiorempty = GameObject.FindGameObjectWithTag ("Empty");
		interiorpassnger = GameObject.FindGameObjectWithTag ("passengerinterior");
		interiorempty.SetActive (true);
		interiorpassnger.SetActive (false);

}



	IEnumerator camswitch()
	{
			camchange.SetActive (false);
		yield return new WaitForSeconds (1f);
			p.GetComponent<Rigidbody> ().isKinematic = true;
		pick = true;
		// Timeline from entry: freeze and pick at 1 s, fade at 15 s, bus released and interior
		// swapped at 15.3 s.
		yield return new WaitForSeconds (7f);
		
		yield return new WaitForSeconds (7f);
		fade.SetActive (true);
		yield return new WaitForSeconds (0.3f);
			p.GetComponent<Rigidbody> ().isKinematic = false;
		animatedcam.SetActive (false);
		interiorempty.SetActive (false);
		interiorpassnger.SetActive (true);
		camchange.SetActive (true);
		this.gameObject.SetActive (false);

	}
}
