using UnityEngine;

public class headlights : MonoBehaviour {
	
    public static bool lightson;


    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void lights(){
			// This static toggle is read by every headlightmaNAGER. It starts false, so the lights
			// begin off.
			lightson = !lightson;

	}
}
