using UnityEngine;

/// <summary>
/// Each enemy adds itself to the shared static total at Start, so the count depends on how many
/// enemies are active.
/// </summary>
public class enemycount : MonoBehaviour {

	// Use this for initialization
	void Start () {
		levelndscript.totalenemy++;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
