/*
 * Toggles a turn indicator. Switching it on starts m's animation, stops other1's animation while
 * keeping its image shown, activates mi, doubledeckerMi, PLayerMi and GreenBusMi, and deactivates
 * oi, doubledecker0i, Player0i and GreenBus0i. Switching it off deactivates the Mi objects and
 * stops m's animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class indicator : MonoBehaviour {
	bool indicatoron;
	
	public GameObject other1;
	public GameObject m;
	public GameObject mi;
	public GameObject oi;
	public GameObject doubledeckerMi;
	public GameObject doubledecker0i;
	public GameObject PLayerMi;
	public GameObject Player0i;
	public GameObject GreenBusMi;
	public GameObject GreenBus0i;

	
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void indi(){
			indicatoron = !indicatoron;
			if (indicatoron) {
				
				m.GetComponent<Animator> ().enabled = true;
				
				other1.GetComponent<Animator> ().enabled = false;
				other1.GetComponent<Image> ().enabled = true;
				mi.SetActive(true);
				doubledeckerMi.SetActive(true);
				PLayerMi.SetActive(true);
				GreenBusMi.SetActive(true);
				oi.SetActive(false);
				doubledecker0i.SetActive(false);
				Player0i.SetActive(false);
				GreenBus0i.SetActive(false);
			}
			// This branch does not reactivate oi or the other 0i objects; they stay as the on
			// branch left them.
			if (!indicatoron) {
				mi.SetActive(false);
				doubledeckerMi.SetActive(false);
				PLayerMi.SetActive(false);
				GreenBusMi.SetActive(false);
				
				m.GetComponent<Animator> ().enabled = false;
				// Stopping the Animator leaves m on whatever frame it reached, and the Image stays
				// enabled so m remains visible.
				m.GetComponent<Image> ().enabled = true;
				
			}
	}
}
