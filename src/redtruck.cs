using UnityEngine;

/// <summary>
/// Resets the selection to the red truck whenever this object starts.
/// </summary>
public class redtruck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		changetruck.trucknum = 1;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
