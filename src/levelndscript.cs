/*
 * Ends a mission once every enemy is gone. Enemy scripts raise the static totalenemy and Update
 * shows it. After the 5 s endcheck delay, Update hides the HUD, plays the message once and
 * schedules missionend, which shows levelcomplete after 5 s and freezes time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class levelndscript : MonoBehaviour {

	public AudioClip message;
	public AudioSource audioS;
	private bool end;
	private int time1;

	public static int killedenemy;
	public static int totalenemy;

	public Text enemyleft;
	public GameObject levelcomplete;
	public GameObject ROOTUI;
	public GameObject MINIMAP;
	public GameObject CANVASmaterial;

	void Start () 
	{
		Time.timeScale = 1;
		StartCoroutine(endcheck());
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		enemyleft.text = "Enemy " + totalenemy.ToString();
		if (totalenemy <= 0 && time1 == 5) 
		{
			CANVASmaterial.SetActive(false);
			MINIMAP.SetActive(false);
			if (!end) 
			{
				audioS.PlayOneShot (message, 1);
				end = true;
			}
			// Started every frame while the condition holds; the first to finish sets timeScale 0,
			// which stalls the rest.
			StartCoroutine(missionend());
		}
	}
	IEnumerator missionend()
	{
		yield return new WaitForSeconds(5);
		levelcomplete.SetActive (true);
		ROOTUI.SetActive (false);
		Time.timeScale = 0;
	}
	IEnumerator endcheck()
	{
		yield return new WaitForSeconds(5);
		time1 = 5;
	}
}
