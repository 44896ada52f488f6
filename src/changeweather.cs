/*
 * Stores the chosen weather in a static string, shows the loading object and loads scene 1. The
 * static value survives the load and is read there by thundermanager, which keeps its thunder and
 * rain active only for "rain".
 */
using UnityEngine;

public class changeweather : MonoBehaviour {
    public static string weather;
    public GameObject loading;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void clear()
    {
        weather = "clear"; 
        loading.SetActive(true);
        Application.LoadLevel("scene 1");

    }

    public void night()
    {
        weather = "night";
        loading.SetActive(true);
        Application.LoadLevel("scene 1");

    }

    public void rain()
    {
        weather = "rain";
        loading.SetActive(true);
        Application.LoadLevel("scene 1");

    }
}
