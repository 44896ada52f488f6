using UnityEngine;

public class testinstiate : MonoBehaviour {

	public Transform garagedate;
	// Use this for initialization
	void Start () {

		// Spawns one copy at a fixed world position with no rotation each time this starts.
		Instantiate(garagedate, new Vector3 (171.2f,172.32f,-.1875f),Quaternion.Euler(0,0,0));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
