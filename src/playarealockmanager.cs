/*
 * Saves level progress. After a 5 s delay from start, Update calls unlockcheck every frame.
 * unlockcheck raises the PlayerPrefs value "unlock" to one above the current sceneManager.level
 * when levelndscript.totalenemy is exactly 0. LOCKMANAGERSCRIPT reads that key to show the level
 * buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class playarealockmanager : MonoBehaviour
{
	public static int unlock;
	/// <summary>
	/// Set to 5 by endcheck; acts as the gate that keeps unlockcheck from running in the first 5 s.
	/// </summary>
	private int time1;
		
		// Use this for initialization
		void Start ()
		{
			Time.timeScale = 1;
			StartCoroutine (endcheck());
	
		}
	
	// Update is called once per frame
	void Update ()
	{
		if (time1 == 5) {
			unlockcheck ();
			}
		}
	public void unlockcheck(){
		// The < test means progress only rises: finishing level 3 with a stored 2 writes 4, and
		// with a stored 6 writes nothing. After one write the test fails, so later per-frame calls
		// stop writing. Level 15 and levels outside 1–14 have no branch.
		if (sceneManager.level == 1 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 2) {
			PlayerPrefs.SetInt ("unlock", 2);
		} else if (sceneManager.level == 2 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 3) {
			PlayerPrefs.SetInt ("unlock", 3);
		} else if (sceneManager.level == 3 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 4) {
			PlayerPrefs.SetInt ("unlock", 4);
		} else if (sceneManager.level == 4 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 5) {
			PlayerPrefs.SetInt ("unlock", 5);
		} else if (sceneManager.level == 5 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 6) {
			PlayerPrefs.SetInt ("unlock", 6);
	} else if (sceneManager.level == 6 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 7) {
		PlayerPrefs.SetInt ("unlock", 7);
			} else if (sceneManager.level == 7 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 8) {
				PlayerPrefs.SetInt ("unlock", 8);
			} else if (sceneManager.level == 8 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 9) {
				PlayerPrefs.SetInt ("unlock", 9);
			} else if (sceneManager.level == 9 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 10) {
				PlayerPrefs.SetInt ("unlock", 10);
			}
			else if (sceneManager.level == 10 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 11) {
				PlayerPrefs.SetInt ("unlock", 11);
			}
			else if (sceneManager.level == 11 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 12) {
				PlayerPrefs.SetInt ("unlock", 12);
			}
			else if (sceneManager.level == 12 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 13) {
				PlayerPrefs.SetInt ("unlock", 13);
			}
			else if (sceneManager.level == 13 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 14) {
				PlayerPrefs.SetInt ("unlock", 14);
			}
			else if (sceneManager.level == 14 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 15) {
				PlayerPrefs.SetInt ("unlock", 15);
			}
			
		}
	
	
	IEnumerator endcheck()
	{
		yield return new WaitForSeconds(5);
		time1 = 5;
	}
	
	IEnumerator missionend ()
	{
		while (true) {
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public void soundcall ()
	{
		
		
	}
}
