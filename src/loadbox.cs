/*
 * Runs a loading stop when the player drives into this trigger. The fade is shown; after 1.5 s the
 * car is frozen and load is shown. After 3 s more the car is released, the fade hidden and this
 * trigger switched off, so it fires once.
 */
using UnityEngine;
using System.Collections;

public class loadbox : MonoBehaviour {

	public GameObject load;
	public GameObject fade;
	public GameObject car;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			car = GameObject.FindGameObjectWithTag("Player");
			fade.SetActive(true);
			StartCoroutine(loadluggage());


		}
		
	}
	
	IEnumerator loadluggage()
	{
		yield return new WaitForSeconds(1.5f);
		car.gameObject.GetComponent<Rigidbody>().isKinematic = true;
		car.gameObject.GetComponent<RCCCarControllerV2>().enabled = false;
		load.SetActive(true);
		yield return new WaitForSeconds(1);


		yield return new WaitForSeconds(2);
		car.gameObject.GetComponent<RCCCarControllerV2>().enabled = true;
		car.gameObject.GetComponent<Rigidbody>().isKinematic = false;
		fade.SetActive(false);
		this.gameObject.SetActive(false);
		
	}
}
