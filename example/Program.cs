/*
 * Plays level 1 through in the stub engine. Main presses the menu, career, mission and weather
 * buttons, then puts the bus on the pick-up and drop-off points and waits out each timed step,
 * printing state between steps. A requested load runs at the start of the next frame: it empties
 * the scene and raises sceneLoaded, and Build answers by creating that scene's objects and
 * refreshing the static fields. The chosen level and weather live in the scripts' static fields,
 * so they outlast the load. Exit code 0 needs both the completion panel and level 2's button
 * shown.
 */
using System.Linq;
using EVP;
using SWS;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the Unity player's part: builds each scene the scripts load, as its scene file would, and plays
/// level 1 through as a player would, printing what the scripts did at each step.
/// </summary>
static class Program
{
    /// <summary>
    /// These refer to the scene built last, and Build replaces them on each load. A load drops the
    /// old objects from the scene but leaves their active flags as they were.
    /// </summary>
    static sceneManager menu;
    static carrearSelection career;
    static changeweather weather;
    static LOCKMANAGERSCRIPT locks;
    static managelevel level;
    static GameObject bus, busCollider;
    static pickup pickUp;
    static drop dropOff;
    static levelndscript levelEnd;

    static int Main()
    {
        SceneManager.sceneLoaded += Build;
        Application.LoadLevel("mainmenu");
        PlayerLoop.Run(0.1f);
        Say("main menu: Career");
        menu.carrearchose();
        career.carrearmode();
        PlayerLoop.Run(0.1f);
        Say($"level select, levels shown: {LevelsShown()}; Mission 1, Clear weather");
        menu.mission1();
        weather.clear();
        PlayerLoop.Run(0.2f);
        // BuildLevel puts ref1 at (120, 0, 40). Printing it beside the bus shows whether level
        // setup moved the bus to its start.
        var start = level.ref1.transform.position;
        Say($"{Application.loadedLevelName}: level {sceneManager.level}, weather {changeweather.weather}, " +
            $"offroad map shown: {level.offroad.activeSelf}, bus at {bus.transform.position} (start point {start}), enemies left {levelndscript.totalenemy}");

        Drive(pickUp);
        PlayerLoop.Run(1.1f);
        var walking = Object.FindObjectOfType<passangerwalk>().GetComponent<splineMove>().enabled;
        Say($"pick-up: bus held {bus.GetComponent<Rigidbody>().isKinematic}, passengers walking {walking}");
        // The further 14.5 s comes to 15.6 s after the entry, which is long enough for the pick-up
        // sequence to finish.
        PlayerLoop.Run(14.5f);
        Say($"pick-up done: bus free {!bus.GetComponent<Rigidbody>().isKinematic}, point gone {!pickUp.gameObject.activeSelf}");

        Drive(dropOff);
        PlayerLoop.Run(10);
        Say($"drop-off done: passengers dropped {drop.drop1}, enemies left {levelndscript.totalenemy}");
        // Polls for at most 300 runs of 0.1 s, 30 s in all, and stops as soon as the completion
        // panel shows.
        for (int n = 0; n < 300 && !levelEnd.levelcomplete.activeSelf; n++) PlayerLoop.Run(0.1f);
        Say($"level complete panel shown: {levelEnd.levelcomplete.activeSelf}, saved unlock {PlayerPrefs.GetInt("unlock")}");

        menu.sceneselection();
        PlayerLoop.Run(0.1f);
        Say($"{Application.loadedLevelName}, levels shown: {LevelsShown()}");
        // levelEnd still refers to the finished level's panel. The load removed that object from
        // the scene without clearing its flag, so it still reports the result.
        return levelEnd.levelcomplete.activeSelf && locks.b2.activeSelf ? 0 : 1;
    }

    static void Say(string step) => System.Console.WriteLine("== " + step);

    /// <summary>
    /// Stands in for the bus driving into a trigger. It moves the bus onto the point and hands the
    /// bus's child collider, tagged Player, to every script on the point that has OnTriggerEnter.
    /// </summary>
    static void Drive(Component trigger)
    {
        bus.transform.position = trigger.transform.position;
        trigger.gameObject.SendMessage("OnTriggerEnter", busCollider.GetComponent<Collider>());
    }

    static string LevelsShown() =>
        string.Join(" ", Enumerable.Range(1, 15).Where(n => locks.Field("b" + n).activeSelf));

    static void Build(string scene)
    {
        menu = new GameObject("buttons").Wire<sceneManager>();
        foreach (var panel in new[] { menu.loading, menu.setting, menu.carrearselection, menu.weatherselection }) panel.SetActive(false);
        if (scene == "mainmenu")
        {
            new GameObject("animcan");
            career = new GameObject("career panel").AddComponent<carrearSelection>();
        }
        else if (scene == "selection_scene")
        {
            locks = new GameObject("level buttons").Wire<LOCKMANAGERSCRIPT>();
            // Only b1 starts shown, so any other button that is shown later was turned on by the
            // scripts.
            for (int n = 2; n <= 15; n++) locks.Field("b" + n).SetActive(false);
            weather = new GameObject("weather panel").Wire<changeweather>();
        }
        else if (scene == "scene 1")
            BuildLevel();
    }

    static void BuildLevel()
    {
        bus = new GameObject("bus") { tag = "bus" };
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<RCCCarControllerV2>();
        busCollider = new GameObject("bus collider") { tag = "Player" };
        busCollider.AddComponent<Collider>();
        busCollider.transform.SetParent(bus.transform);

        level = new GameObject("level manager").Wire<managelevel>();
        level.player = bus;
        level.camera1.AddComponent<RCCCarCamera>();
        level.camera2.AddComponent<RCCCameraOrbit>();
        for (int n = 1; n <= 15; n++) level.Field("L" + n).SetActive(false);
        level.city.SetActive(false);
        level.offroad.SetActive(false);
        level.ref1.transform.position = new Vector3(120, 0, 40);

        new GameObject("camchange");
        new GameObject("animcan");
        new GameObject("interior") { tag = "Empty" };
        new GameObject("interior passengers") { tag = "passengerinterior" };
        new GameObject("passenger path").AddComponent<PathManager>();
        for (int n = 1; n <= 3; n++)
        {
            var passenger = new GameObject("passenger " + n);
            passenger.AddComponent<Animator>().enabled = false;
            passenger.AddComponent<splineMove>().enabled = false;
            passenger.AddComponent<passangerwalk>();
        }
        pickUp = new GameObject("pick-up point").Wire<pickup>();
        pickUp.transform.position = new Vector3(300, 0, 40);

        new GameObject("finishcam");
        new GameObject("control change Button").AddComponent<changecontrol>();
        dropOff = new GameObject("drop-off point").Wire<drop>();
        dropOff.transform.position = new Vector3(600, 0, 40);
        dropOff.rcccam.AddComponent<RCCCarCamera>();
        foreach (var group in new[] { dropOff.passangers, dropOff.passangers1, dropOff.passangers2, dropOff.fade }) group.SetActive(false);

        for (int n = 1; n <= 3; n++) new GameObject("enemy " + n).AddComponent<enemycount>();
        levelEnd = new GameObject("level end").Wire<levelndscript>();
        levelEnd.levelcomplete.SetActive(false);
        new GameObject("progress").AddComponent<playarealockmanager>();
    }
}
