using UnityEngine;

/// <summary>
/// Restores volume on load unless the game is muted, undoing the silence left by a pause or
/// timeout.
/// </summary>
public class resumevolume : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(!sceneManager.mute)
			AudioListener.volume=1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
