using UnityEngine;

/// <summary>
/// Loads "playarea 2" immediately; this is the intermediate loading scene.
/// </summary>
public class loadscreeen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevel ("playarea 2");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
