/*
 * Hides the object named animcan on start. The two buttons set the static managelevel.free flag
 * and then load selection_scene, so the next scene can read the chosen mode from that flag.
 */
using UnityEngine;


namespace EVP
{
    public class carrearSelection : MonoBehaviour
    {
        public GameObject animatedcam;


        // Use this for initialization
        void Start()
        {

            // GameObject.Find returns only active objects, so an active object named animcan must
            // exist when Start runs, or the following SetActive call throws.
            animatedcam = GameObject.Find("animcan");
            animatedcam.SetActive(false);

        }

        // Update is called once per frame
        void Update()
        {

        }



        public void freemode()
        {
            managelevel.free = true;
            Application.LoadLevel("selection_scene");


        }
        public void carrearmode()
        {

            managelevel.free = false;
            Application.LoadLevel("selection_scene");

        }


    }
}
