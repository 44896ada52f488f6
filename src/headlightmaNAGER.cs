using UnityEngine;

public class headlightmaNAGER : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Copies the shared headlights flag into this Light every frame.
			if (headlights.lightson) {
				gameObject.GetComponent<Light> ().enabled = true;
			} else {
				gameObject.GetComponent<Light> ().enabled = false;
			}
	}
}
