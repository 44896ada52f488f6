using UnityEngine;

/// <summary>
/// Turns on the assigned load object when the scene starts.
/// </summary>
public class boxload : MonoBehaviour {
	
	public GameObject loadtodisable;

	// Use this for initialization
	void Start () {

		loadtodisable.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
