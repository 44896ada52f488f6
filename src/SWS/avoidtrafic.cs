/*
 * Pauses a car that follows a spline while the player is inside this trigger, sounding the horn
 * once on entry, and resumes the car on exit. The public walk flag mirrors that state so
 * rotatetyre can spin the wheels only while the car moves.
 */
using UnityEngine;
using SWS;


namespace SWS{
public class avoidtrafic : MonoBehaviour {
	public GameObject horn;
	public GameObject car;
		public bool walk;

    // Use this for initialization
    void Start () {
	walk = true;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

	public void stop1()
	{
		walk = false;
			car.GetComponent<splineMove> ().Pause (0);
		
	}

	public void play1()
	{
			car.GetComponent<splineMove>().Resume();


	}

	void OnTriggerEnter(Collider other)
	{

		if (other.tag == "Player") {

				horn = GameObject.Find("horn");
				horn.gameObject.GetComponent<playhorn>().playhorn1();
			stop1 ();
		}
	}

	void OnTriggerExit(Collider other)
	{

		if (other.tag == "Player") {
			// walk is set here and not in play1, so calling play1 on its own resumes the car but
			// leaves the tyres still.
			walk = true;
			play1 ();
		}
	}
}
}
