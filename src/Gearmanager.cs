using UnityEngine;

/// <summary>
/// Swaps the drive and reverse button sets; each method shows one pair and hides the other.
/// </summary>
public class Gearmanager : MonoBehaviour {

	public GameObject  R;
	public GameObject   D;
	public GameObject Brake;
	public GameObject Race;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void forward()
	{
		D.SetActive (true);
		Brake.SetActive (false);
		Race.SetActive (true);
		R.SetActive (false);
	}
	public void backgear()
	{
		D.SetActive (false);
		Brake.SetActive (true);
		Race.SetActive (false);
		R.SetActive (true);
	}
}
