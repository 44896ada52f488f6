/*
 * Cycles which truck object is visible. The static trucknum, shared across instances, is stepped
 * by the two button methods and applied every frame by Update.
 */
using UnityEngine;

public class changetruck : MonoBehaviour
{
		public AudioClip impact;
		public AudioSource audio;
		public GameObject red;
		public GameObject blue;
		public GameObject pak;
		public GameObject green;
		public static int trucknum;




		// Use this for initialization
		void Start ()
		{


		}
	


		void Update ()
		{
				// Values outside 1–3, such as the initial 0, change nothing.
				if (trucknum == 1) {
						red.SetActive (true);
						green.SetActive (false);
						blue.SetActive (false);
						pak.SetActive (false);
				}
				else if (trucknum == 2) {
						red.SetActive (false);
						blue.SetActive (true);
					pak.SetActive (false);
					green.SetActive(false);
				}
				else if (trucknum == 3) {
					red.SetActive (false);
					blue.SetActive (false);
					pak.SetActive (true);
				}


		}

		public void changetruck1 ()
		{
				// Wraps forward from 3 to 1; changetruck2 wraps back from 1 to 3, e.g. 1 → 0 → 3.
				trucknum++;
				if (trucknum == 4) {
						trucknum = 1;
				}
				audio.PlayOneShot (impact, .7f);
		}

		public void changetruck2 ()
		{
				trucknum--;
				if (trucknum == 0) {
					trucknum = 3;
				}
				audio.PlayOneShot (impact, .7f);
				
		}

		
}
