using UnityEngine;

/// <summary>
/// Disables this object, a light, whenever the weather is anything other than "clear".
/// </summary>
public class Lightmanager : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		if (changeweather.weather != "clear") {
			this.gameObject.SetActive (false);
				}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
