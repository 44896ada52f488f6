/*
 * Hides the minimap 1.5 s after start, and hidemap1 toggles it afterwards. mapstate starts false,
 * so the first toggle shows the map. map is assigned only after the delay.
 */
using UnityEngine;
using System.Collections;

public class hidemap : MonoBehaviour {
	
	private GameObject map;
	// Use this for initialization
	void Start () {
		
		StartCoroutine(hideminimap());

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private bool mapstate;
	public  void hidemap1(){
		if(mapstate){
			map.SetActive(false);
			mapstate = !mapstate;
		}else{
			map.SetActive(true);
			mapstate = !mapstate;
		}
	}
	
	IEnumerator hideminimap()
	{
		yield return new WaitForSeconds(1.5f);
		map = GameObject.FindGameObjectWithTag("map");
		map.SetActive(false);
	}
	
}
