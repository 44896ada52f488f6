/*
 * Sets up a driving level at scene start. Start picks the city or offroad area from the parity of
 * sceneManager.level and sets the skybox from changeweather.weather. The startgame coroutine then
 * waits briefly, finds the bus-tagged player, activates one level object and moves the player onto
 * its start point. Each levelN method pairs level object LN with spawn marker refN. Update keeps
 * camera1 on the player's pose and both camera scripts aimed at it every frame, so player must be
 * set from the first frame on.
 */
using UnityEngine;
using System.Collections;

namespace EVP{
	public class managelevel : MonoBehaviour {
		public GameObject L1;
		public GameObject L2;
		public GameObject L3;
		public GameObject L4;
		public GameObject L5;
		public GameObject L6;
		public GameObject L7;
		public GameObject L8;
		public GameObject L9;
		public GameObject L10;
		public GameObject L11;
		public GameObject L12;
		public GameObject L13;
		public GameObject L14;
		public GameObject L15;
		public Material night;
		public Material city1;
		public GameObject player,camera1,camera2;

		public GameObject ref1;
		public GameObject ref2;
		public GameObject ref3;
		public GameObject ref4;
		public GameObject ref5;
		public GameObject ref6;
		public GameObject ref7;
		public GameObject ref8;
		public GameObject ref9;
		public GameObject ref10;
		public GameObject ref11;
		public GameObject ref12;
		public GameObject ref13;
		public GameObject ref14;
		public GameObject ref15;
		/// <summary>
		/// Parent of the level objects; in this class only free mode touches it, switching it off.
		/// </summary>
		public GameObject allLevels;
		/// <summary>
		/// Static flag read in startgame; when true the numbered level is ignored.
		/// </summary>
		public static bool free;
		
		public GameObject city;
		public GameObject offroad;
		public bool c;
		public AudioClip impact;
		public AudioSource audioSrc;
		// Use this for initialization
		
		void Start () {
			// Even levels use the city area and odd ones the offroad area; e.g. level 4 shows city
			// and level 7 shows offroad. Neither is switched off here, so the other keeps its
			// scene state.
			if(sceneManager.level%2 == 0)
			{
				city.SetActive(true);
				
				// city1 is set only for even levels without night weather; offroad levels keep the
				// scene's skybox unless the weather checks below change it.
				if(changeweather.weather != "night")
				{
					RenderSettings.skybox = city1;
				}
				
			}
			else
				offroad.SetActive(true);
			
			
			
			// The coroutine runs only up to its first yield here, so the weather checks below
			// still run within Start, before the player is placed.
			StartCoroutine(startgame()); 
			// These run after the city choice, so for rain on an even level the city1 skybox set
			// above is replaced by night.
			if (changeweather.weather == "night") {
				RenderSettings.skybox = night;
			}
			if (changeweather.weather == "rain") {
				RenderSettings.skybox = night;
			}
			
			
		}
		
		void Update () {

			// Copies the player's pose into camera1 each frame and reassigns both camera targets;
			// until startgame runs, this follows the inspector-assigned player.
			camera1.transform.position = player.transform.position;
			camera1.transform.rotation = player.transform.rotation;
			camera1.GetComponent<RCCCarCamera> ().playerCar = player.transform;
			camera2.GetComponent<RCCCameraOrbit> ().target = player.transform;
			
		}
		
		IEnumerator startgame()
		{
			// The 0.1 s wait lets the bus appear before it is looked up. If no object is tagged
			// bus, player becomes null and the transform accesses below throw.
			yield return new WaitForSeconds(0.1f);
			player = GameObject.FindGameObjectWithTag ("bus");
			// Free mode hides all levels and uses the level 13 start point.
			if(free)
			{
				allLevels.SetActive(false);
				player.transform.position=ref13.transform.position;
				player.transform.rotation = ref13.transform.rotation;
			}
			else if (sceneManager.level == 1) {
				level1 ();
			} else if (sceneManager.level == 2) {
				level2 ();
			} else if (sceneManager.level == 3) {
				level3 ();
			} else if (sceneManager.level == 4) {
				level4 ();
			} else if (sceneManager.level == 5) {
				level5 ();
			} else if (sceneManager.level == 6) {
				level6 ();
			} else if (sceneManager.level == 7) {
				level7 ();
			} else if (sceneManager.level == 8) {
				level8 ();
			} else if (sceneManager.level == 9) {
				level9 ();
			} else if (sceneManager.level == 10) {
				level10 ();
			} else if (sceneManager.level == 11) {
				level11 ();
			} else if (sceneManager.level == 12) {
				level12 ();
			} else if (sceneManager.level == 13) {
				level13 ();
			} else if (sceneManager.level == 14) {
				level14 ();
			} else if (sceneManager.level == 15) {
				level15 ();
			}
			

			// Coroutines resume after Update, so syncing here stops this frame from rendering with
			// the camera at the old pose.
			camera1.transform.position = player.transform.position;
			camera1.transform.rotation = player.transform.rotation;
			camera1.GetComponent<RCCCarCamera> ().playerCar = player.transform;
			camera2.GetComponent<RCCCameraOrbit> ().target = player.transform;

		}
		
		/// <summary>
		/// Each levelN activates LN and moves the player onto refN's position and rotation. It
		/// needs player already set, which startgame does before calling it.
		/// </summary>
		public void level1()
		{




			L1.SetActive (true);
			Debug.Log ("1 is called");
			player.transform.position=ref1.transform.position;
			player.transform.rotation = ref1.transform.rotation;
		}
		public void level2()
		{
			L2.SetActive (true);
			player.transform.position=ref2.transform.position;
			player.transform.rotation = ref2.transform.rotation;
		}
		public void level3()
		{
			L3.SetActive (true);
			player.transform.position=ref3.transform.position;
			player.transform.rotation = ref3.transform.rotation;
			
		}
		public void level4()
		{
			L4.SetActive (true);
			player.transform.position=ref4.transform.position;
			player.transform.rotation = ref4.transform.rotation;
			
		}
		public void level5()
		{
			L5.SetActive (true);
			player.transform.position=ref5.transform.position;
			player.transform.rotation = ref5.transform.rotation;
		}
		
		public void level6()
		{
			L6.SetActive (true);
			player.transform.position=ref6.transform.position;
			player.transform.rotation = ref6.transform.rotation;
		}
		public void level7()
		{
			L7.SetActive (true);
			
			player.transform.position=ref7.transform.position;
			player.transform.rotation = ref7.transform.rotation;
		}
		public void level8()
		{
			L8.SetActive (true);
			player.transform.position=ref8.transform.position;
			player.transform.rotation = ref8.transform.rotation;
		}
		public void level9()
		{
			L9.SetActive (true);
			player.transform.position=ref9.transform.position;
			player.transform.rotation = ref9.transform.rotation;
		}
		public void level10()
		{
			L10.SetActive (true);
			player.transform.position=ref10.transform.position;
			player.transform.rotation = ref10.transform.rotation;
		}
		public void level11()
		{
			L11.SetActive (true);
			player.transform.position=ref11.transform.position;
			player.transform.rotation = ref11.transform.rotation;
		}
		public void level12()
		{
			L12.SetActive (true);
			player.transform.position=ref12.transform.position;
			player.transform.rotation = ref12.transform.rotation;
		}
		public void level13()
		{
			L13.SetActive (true);
			player.transform.position=ref13.transform.position;
			player.transform.rotation = ref13.transform.rotation;
		}
		public void level14()
		{
			L14.SetActive (true);
			player.transform.position=ref14.transform.position;
			player.transform.rotation = ref14.transform.rotation;
		}
		public void level15()
		{
			L15.SetActive (true);
			player.transform.position=ref15.transform.position;
			player.transform.rotation = ref15.transform.rotation;
		}
	}
}
