using UnityEngine;

public class name : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerExit(Collider other)
	{
		// Logs the name of anything leaving the trigger.
		Debug.Log (other.name);

	}
}
