/*
 * Shows the level-select state saved under the PlayerPrefs key "unlock". Start reads the stored
 * number once and calls the matching unlocklevel method. Each unlocklevelN first calls the one for
 * N-1, so the chain runs down to unlocklevel2, showing buttons b2 to bN and hiding lock2 to lockN.
 * b1 and lock1 are not touched in this class. Update logs the stored value every frame.
 */
using UnityEngine;

public class LOCKMANAGERSCRIPT : MonoBehaviour
{

		public GameObject b1;
		public GameObject b2;
		public GameObject b3;
		public GameObject b4;
		public GameObject b5;
		public GameObject b6;
		public GameObject b7;
		public GameObject b8;
		public GameObject b9;
		public GameObject b10;
		public GameObject b11;
		public GameObject b12;
		public GameObject b13;
		public GameObject b14;
		public GameObject b15;

		public GameObject lock1;
		public GameObject lock2;
		public GameObject lock3;
		public GameObject lock4;
		public GameObject lock5;
		public GameObject lock6;
		public GameObject lock7;
		public GameObject lock8;
		public GameObject lock9;
		public GameObject lock10;
		public GameObject lock11;
		public GameObject lock12;
		public GameObject lock13;
		public GameObject lock14;
		public GameObject lock15;



		void Start ()
		{
				// GetInt returns 0 for a missing key, so a fresh install, a value of 1 and any
				// value above 15 match no branch and leave every lock as the scene has it.
				if (PlayerPrefs.GetInt ("unlock") == 2) {
						unlocklevel2 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 3) {
						unlocklevel3 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 4) {
						unlocklevel4 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 5) {
						unlocklevel5 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 6) {
						unlocklevel6 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 7) {
						unlocklevel7 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 8) {
						unlocklevel8 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 9) {
						unlocklevel9 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 10) {
						unlocklevel10 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 11) {
					unlocklevel11 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 12) {
					unlocklevel12 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 13) {
					// Value 13 runs the chain to 13 and opens b15 directly, so b14 and lock14 keep
					// their scene state.
					unlocklevel13 ();
					b15.SetActive (true);
					lock15.SetActive (false);
				} else if (PlayerPrefs.GetInt ("unlock") == 14) {
					// Value 14 also calls unlocklevel15, which reruns the 14 chain; the result is
					// b2 to b15 shown, the same as value 15.
					unlocklevel14 ();
					unlocklevel15();
				}
				
				else if (PlayerPrefs.GetInt ("unlock") == 15) {
					unlocklevel15 ();
				}
		}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.Log (PlayerPrefs.GetInt ("unlock"));
		
	}

		/// <summary>
		/// Base of the chain, with no predecessor to call.
		/// </summary>
		public void unlocklevel2() {
				b2.SetActive (true);
				lock2.SetActive (false);
		}

		public void unlocklevel3() {
				// Calling the previous step first is what opens every lower level; e.g.
				// unlocklevel5 runs 4, 3 and 2 and ends with b2 to b5 visible.
				unlocklevel2();
				b3.SetActive (true);
				lock3.SetActive (false);
		}

		public void unlocklevel4() {
				unlocklevel3();
				b4.SetActive (true);
				lock4.SetActive (false);
		}

		public void unlocklevel5() {
				unlocklevel4();
				b5.SetActive (true);
				lock5.SetActive (false);
		}

		public void unlocklevel6() {
				unlocklevel5 ();
				b6.SetActive (true);
				lock6.SetActive (false);
		}

		public void unlocklevel7() {
				unlocklevel6 ();
				b7.SetActive (true);
				lock7.SetActive (false);
		}
		public void unlocklevel8() {
				unlocklevel7();
				b8.SetActive (true);
				lock8.SetActive (false);
		}
		public void unlocklevel9() {
				unlocklevel8();
				b9.SetActive (true);
				lock9.SetActive (false);
		}
		public void unlocklevel10() {
				unlocklevel9();
				b10.SetActive (true);
				lock10.SetActive (false);
		}
			public void unlocklevel11() {
					unlocklevel10();
					b11.SetActive (true);
					lock11.SetActive (false);
			}
			public void unlocklevel12() {
					unlocklevel11();
					b12.SetActive (true);
					lock12.SetActive (false);
			}
			public void unlocklevel13() {
					unlocklevel12();
					b13.SetActive (true);
					lock13.SetActive (false);
			}
			public void unlocklevel14() {
				Debug.Log ("14       f");
					unlocklevel13();
					b14.SetActive (true);
					lock14.SetActive (false);
			}
			public void unlocklevel15() {
				// This reaches every step, leaving b2 to b15 shown and lock2 to lock15 hidden.
				unlocklevel14();
				b15.SetActive (true);
				lock15.SetActive (false);
		}
		
		
}
