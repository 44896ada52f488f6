/*
 * Handles menu and in-game buttons. Mission buttons store a level number in a static field and
 * show the loading object, while other buttons load named scenes, restart the current one, toggle
 * sound, open or close settings, open store pages or quit. The static level and mute fields
 * persist across scene loads for later scenes to read.
 */
using UnityEngine;
using UnityEngine.UI;

using admob;
using Heyzap;
using UnityEngine.Advertisements;

public class sceneManager : MonoBehaviour {
    public GameObject loading;
    public GameObject setting;
    /// <summary>
    /// The mission buttons set this to a value from 1 to 15.
    /// </summary>
    public static int level;
    public static bool mute;

    public GameObject carrearselection;
    public GameObject weatherselection;

    // Use this for initialization
    void Start () {
        // This restores full volume whenever the scene starts, regardless of the stored mute
        // value.
        AudioListener.volume = 1;
       


    }
	
	// Update is called once per frame
	void Update () {

	}





    public void carrearchose()
    {
        carrearselection.SetActive(true);
        

    }


    /// <summary>
    /// Missions 1 to 13 only set level and show loading; unlike 14 and 15, they load no scene
    /// themselves.
    /// </summary>
    public void mission1()
    {
        loading.SetActive(true);
        level = 1; 


    }
    public void mission2()
    {

        loading.SetActive(true);
        level = 2;


    }
    public void mission3()
    {

        loading.SetActive(true);
        level = 3;


    }
    public void mission4()
    {

        loading.SetActive(true);
        level = 4;


    }
    public void mission5()
    {

        loading.SetActive(true);
        level = 5;


    }
    public void mission6()
    {

        loading.SetActive(true);
        level = 6;


    }
    public void mission7()
    {

        loading.SetActive(true);
        level = 7;


    }
    public void mission8()
    {

        loading.SetActive(true);
        level = 8;


    }
    public void mission9()
    {

        loading.SetActive(true);
        level = 9;


    }
    public void mission10()
    {

        loading.SetActive(true);
        level = 10;


    }
    public void mission11()
    {

        loading.SetActive(true);
        level = 11;


    }
    public void mission12()
    {

        loading.SetActive(true);
        level = 12;


    }
    public void mission13()
    {

        loading.SetActive(true);
        level = 13; 


    }
    public void mission14()
    {

        loading.SetActive(true);
        level = 14;
        // Mission 14 loads scene 1 directly after storing its level.
        Application.LoadLevel("scene 1");

    }
    public void mission15()
    {

        loading.SetActive(true);
        // level is assigned after the load call, which still works because the scene switch
        // completes only after the current frame's code has run.
        Application.LoadLevel("NewDemo");
        level = 15;


    }




    public void BUSSselection()
    {
        // Several navigation methods zero levelndscript.totalenemy before loading so the next
        // scene starts at 0; Gotomainmenu does not.
        levelndscript.totalenemy = 0;
        loading.SetActive(true);
        Application.LoadLevel("busselection");
       


    }

    public void sceneselection()
    {
        levelndscript.totalenemy = 0;
        Application.LoadLevel("selection_scene");
        // The banner request follows the load call but still runs, since the scene change is
        // deferred to after this method.
        admob.Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_SELECTION_NATIVE_ID", "Nativelarge_RIGHT");



    }

    public void Gotomainmenu()
    {
       
        Application.LoadLevel("mainmenu");
     

    }





    public void playagain()
    {
        levelndscript.totalenemy = 0;
        // loadedLevel is the index of the current scene, so this reloads it from scratch.
        Application.LoadLevel(Application.loadedLevel);
     

    }



    /// <summary>
    /// soundon and soundoff change the global listener volume and record the choice in the static
    /// mute flag.
    /// </summary>
    public void soundon()
    {

        AudioListener.volume = 1;
       mute = false;

    }

    public void soundoff()
    {
        AudioListener.volume = 0;
        mute = true;
      
    }

    public void settings()
    {
        setting.SetActive(true);
      

    }

    public void backsettings()
    {
        setting.SetActive(false);

      
    }





    public void moreapps()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Gamers%20Trend&hl=en");


    }
    public void rateus()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bussimulator.roadbus.impossible");

    }

    public void Quitapp()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();

    }

}
