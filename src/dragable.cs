using UnityEngine;

public class dragable : MonoBehaviour {
	/// <summary>
	/// The flag is shared by all instances. Each instance's Start resets it to false.
	/// </summary>
	public static bool racevar;

    // Use this for initialization
    void Start () {
		racevar = false; 

    }
	
	// Update is called once per frame
	void Update () {
	
	}

	public void race(){
		racevar = true;

	}

	public void brake(){

		racevar = false;

	}
}
