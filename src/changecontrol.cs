/*
 * Turns steering on the RCCCarControllerV2 of the object tagged bus on and off. changeControl1
 * toggles it, while hidesteering forces it off and resets the flag so the next toggle turns
 * steering back on.
 */
using UnityEngine;

public class changecontrol : MonoBehaviour
{
    public GameObject player1;
    bool steering;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void changeControl1()
    {
        // The bus is looked up again on every toggle, whereas hidesteering looks it up only when
        // no reference is cached yet.
        player1 = GameObject.FindGameObjectWithTag("bus");
        steering = !steering;
        if (steering)
        {

            player1.GetComponent<RCCCarControllerV2>().enablesteering();
        }
        else
        {

            player1.GetComponent<RCCCarControllerV2>().disablesteering();
        }

    }

    public void hidesteering()
    {
        if (player1 == null)
        {
            player1 = GameObject.FindGameObjectWithTag("bus");
        }

        player1.GetComponent<RCCCarControllerV2>().disablesteering();
        steering = false;

    }

}
