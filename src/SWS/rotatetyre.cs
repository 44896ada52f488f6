using UnityEngine;
using SWS;


namespace SWS{
public class rotatetyre : MonoBehaviour {
public GameObject mycar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Turns 10 degrees per frame, so spin speed follows frame rate. It spins only while
			// the car walks.
			if (mycar.GetComponent<avoidtrafic> ().walk) {
				
				transform.Rotate (Vector3.right * 10);
			}

	}
}
}
