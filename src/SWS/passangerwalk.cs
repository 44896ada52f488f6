/*
 * Controls a passenger that gets its spline path assigned shortly after start. It starts walking
 * with the pick animation once the static pickup.pick flag turns true, and it destroys itself when
 * it touches an object tagged ride.
 */
using UnityEngine;
using SWS;
using System.Collections;



namespace SWS{

public class passangerwalk : MonoBehaviour {

		public Animator anim;
	
	    // Use this for initialization
		void Start () {


			
				// The static flag shared with pickup keeps its value across scene loads, so it is
				// cleared here before Update starts polling it.
				pickup.pick = false;
			StartCoroutine(chosepath());
		
				anim = gameObject.GetComponent<Animator> ();


			

	    }
	
	// Update is called once per frame
		void Update () {
			if (pickup.pick) {
				gameObject.GetComponent<Animator> ().enabled = true;
				gameObject.GetComponent<splineMove> ().enabled = true;
			
				anim.SetBool ("pick", true);
			}
	}

			IEnumerator chosepath()
			{

				yield return new WaitForSeconds(0.2f);
				// FindObjectOfType returns one active PathManager; if the scene has several, which
				// one is chosen is not defined.
				gameObject.GetComponent<splineMove> ().pathContainer = GameObject.FindObjectOfType<PathManager>();

			}


			void OnTriggerEnter(Collider other)
			{
				
				if (other.tag == "ride") {
					
					Destroy (gameObject);
				}

			}

}
}
