using UnityEngine;

/// <summary>
/// Calls Play every frame, so the "maleWalk" clip keeps playing.
/// </summary>
public class playanimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		this.gameObject.GetComponent<Animation>().Play("maleWalk");
	}
}
