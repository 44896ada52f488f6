/*
 * Gives each test the same starting point: the constructor sends console output to log, loads the
 * test scene, runs one frame, then resets time scale, volume and the banner set. Helpers advance
 * the player loop, compare banner sets, and send trigger messages with tagged colliders. Parallel
 * runs are disabled because the tests share static Unity state.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts in a new, empty scene with time running and sound on, and reads the log.</summary>
public abstract class SceneTest
{
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        // Redirecting first means output written during the scene load also lands in log.
        System.Console.SetOut(log);
        Application.LoadLevel("test");
        Run(0.02f);
        // The resets follow the first frame, so values changed during the scene's startup are
        // overwritten.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Banners.Clear();
    }

    /// <summary>
    /// Reads the live set on the Admob instance, so clearing or seeding it changes what the tested
    /// components see.
    /// </summary>
    protected static HashSet<string> Banners => admob.Admob.Instance().nativeBanners;
    protected static void AssertBanners(params string[] names) => Assert.Equal(new HashSet<string>(names), Banners);
    protected static void Run(float seconds) => PlayerLoop.Run(seconds);
    protected static GameObject Tagged(string name, string tag) => new GameObject(name) { tag = tag };

    protected static void Trigger(Component trigger, string message = "OnTriggerEnter", string tag = "Player") =>
        trigger.gameObject.SendMessage(message, Tagged("other", tag).AddComponent<Collider>());

    protected static void Hide(params GameObject[] objects)
    {
        foreach (var o in objects) o.SetActive(false);
    }
}
