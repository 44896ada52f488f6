/*
 * Drives the menu, selection and ad-placement components and checks the static state they leave
 * behind: mute flag and listener volume, level numbers, free mode, chosen weather and truck, enemy
 * count, loaded scene name and the set of native banners. Each test builds its objects in the
 * fresh scene that SceneTest prepares, calls the button handlers directly, then advances frames
 * with Run so that startup code and delayed loads take effect before asserting. Static fields such
 * as sceneManager.mute or changetruck.trucknum keep their values within a test, and several checks
 * depend on that.
 */
using EVP;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void SoundOffStaysOffAcrossLoadsUntilTurnedOn()
    {
        var menu = new GameObject("menu").Wire<sceneManager>();
        // One frame lets the menu's startup code run before the first button press.
        Run(0.02f);
        menu.soundoff();
        // resumevolume is created after soundoff to check that an object in a later scene keeps
        // the muted state: volume stays 0 and mute stays true.
        new GameObject("level").AddComponent<resumevolume>();
        Run(0.02f);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(sceneManager.mute);

        menu.soundon();
        // Volume is forced to 0, so the later check for 1 can only pass if resumevolume restores
        // sound from the cleared mute flag rather than from a leftover value.
        AudioListener.volume = 0;
        new GameObject("next level").AddComponent<resumevolume>();
        Run(0.02f);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(sceneManager.mute);
    }

    [Fact]
    public void SettingsPanelShowsAndHides()
    {
        var menu = new GameObject("menu").Wire<sceneManager>();
        // Hiding the panel first makes both activeSelf checks depend on settings and backsettings
        // rather than on the panel's starting state.
        Hide(menu.setting);
        menu.settings();
        Assert.True(menu.setting.activeSelf);
        menu.backsettings();
        Assert.False(menu.setting.activeSelf);
    }

    [Fact]
    public void StoreLinksOpenAndQuitQuits()
    {
        var menu = new GameObject("menu").Wire<sceneManager>();
        menu.moreapps();
        menu.rateus();
        menu.Quitapp();
        // The handlers write to the console, which SceneTest redirects into log, so the test
        // matches the logged OpenURL and Quit lines.
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", log.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", log.ToString());
        Assert.Contains("Quit", log.ToString());
    }

    [Fact]
    public void CareerOrFreeModeOpensLevelSelect()
    {
        var menu = new GameObject("menu").Wire<sceneManager>();
        var animcan = new GameObject("animcan");
        var career = new GameObject("career").AddComponent<carrearSelection>();
        Hide(menu.carrearselection);
        Run(0.02f);
        // This expects carrearSelection's first frame to leave the object named animcan inactive.
        Assert.False(animcan.activeSelf);

        menu.carrearchose();
        Assert.True(menu.carrearselection.activeSelf);
        career.freemode();
        // Free mode sets managelevel.free at once; career mode clears it and loads
        // selection_scene, which only shows as loaded after a frame.
        Assert.True(managelevel.free);
        career.carrearmode();
        Run(0.02f);
        Assert.False(managelevel.free);
        Assert.Equal("selection_scene", Application.loadedLevelName);
    }

    /// <summary>
    /// Each case pairs a saved unlock count with the level numbers whose buttons should be active,
    /// and every other level from 2 to 15 should show its lock instead. Level 15 is listed for 13
    /// and 14 but not for 0 or 5, so the expected set is not a plain range.
    /// </summary>
    [Theory]
    [InlineData(0, new int[0])]
    [InlineData(5, new[] { 2, 3, 4, 5 })]
    [InlineData(13, new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15 })]
    [InlineData(14, new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 })]
    public void LevelSelectShowsEveryLevelUpToTheSavedUnlock(int unlock, int[] shown)
    {
        PlayerPrefs.SetInt("unlock", unlock);
        var locks = new GameObject("locks").Wire<LOCKMANAGERSCRIPT>();
        // Buttons start hidden, so only LOCKMANAGERSCRIPT's startup can make one visible.
        for (int n = 2; n <= 15; n++) Hide(locks.Field("b" + n));
        Run(0.02f);
        for (int n = 2; n <= 15; n++)
        {
            // Button and lock must be opposite for each level. Example: with unlock 5, level 6 is
            // not in shown, so b6 must be inactive and lock6 active.
            Assert.Equal(System.Array.IndexOf(shown, n) >= 0, locks.Field("b" + n).activeSelf);
            Assert.Equal(System.Array.IndexOf(shown, n) < 0, locks.Field("lock" + n).activeSelf);
        }
    }

    [Fact]
    public void MissionsSetTheLevelAndFourteenAndFifteenLoadTheirScenes()
    {
        var menu = new GameObject("menu").Wire<sceneManager>();
        Hide(menu.loading);
        menu.mission1();
        // mission1 sets the level and shows the loading panel without needing a frame.
        Assert.Equal(1, sceneManager.level);
        Assert.True(menu.loading.activeSelf);
        menu.mission14();
        Assert.Equal(14, sceneManager.level);
        Run(0.02f);
        Assert.Equal("scene 1", Application.loadedLevelName);
        // A new sceneManager is made because the first one was in the scene that the scene 1 load
        // replaced.
        new GameObject("menu").Wire<sceneManager>().mission15();
        Run(0.02f);
        Assert.Equal(15, sceneManager.level);
        Assert.Equal("NewDemo", Application.loadedLevelName);
    }

    [Fact]
    public void WeatherChoiceLoadsTheLevel()
    {
        var weather = new GameObject("weather").Wire<changeweather>();
        Hide(weather.loading);
        weather.night();
        // The weather choice is static, so it can still be read after the load that follows.
        Assert.Equal("night", changeweather.weather);
        Assert.True(weather.loading.activeSelf);
        Run(0.02f);
        Assert.Equal("scene 1", Application.loadedLevelName);
    }

    [Fact]
    public void TruckChoiceStepsWithWrapAroundAndShowsOnlyTheChosenTruck()
    {
        var trucks = new GameObject("trucks").Wire<changetruck>();
        // redtruck's startup is expected to select truck 1 and show only the red model.
        new GameObject("red button").AddComponent<redtruck>();
        Run(0.02f);
        Assert.Equal(1, changetruck.trucknum);
        Assert.True(trucks.red.activeSelf && !trucks.blue.activeSelf && !trucks.pak.activeSelf && !trucks.green.activeSelf);

        // Read as a cycle over 1 to 3: changetruck2 steps back from 1 and wraps to 3, and two
        // changetruck1 calls go from 3 to 1 to 2.
        trucks.changetruck2();
        Run(0.02f);
        Assert.Equal(3, changetruck.trucknum);
        Assert.True(trucks.pak.activeSelf && !trucks.red.activeSelf && !trucks.blue.activeSelf && !trucks.green.activeSelf);
        trucks.changetruck1();
        trucks.changetruck1();
        Run(0.02f);
        Assert.Equal(2, changetruck.trucknum);
        Assert.True(trucks.blue.activeSelf && !trucks.red.activeSelf && !trucks.pak.activeSelf);
        // Three clips are expected, one for each of the three truck-change calls.
        Assert.Equal(3, trucks.audio.played.Count);

        // BUSSselection should reset the static enemy count before loading busselection; setting
        // it to 4 first makes the reset visible.
        levelndscript.totalenemy = 4;
        new GameObject("menu").Wire<sceneManager>().BUSSselection();
        Run(0.02f);
        Assert.Equal(0, levelndscript.totalenemy);
        Assert.Equal("busselection", Application.loadedLevelName);
    }

    [Fact]
    public void NavigationClearsTheCountAndLoadsItsScene()
    {
        levelndscript.totalenemy = 3;
        new GameObject("menu").Wire<sceneManager>().sceneselection();
        Assert.Equal(0, levelndscript.totalenemy);
        // sceneselection also requests the large right banner, which shows in Banners before any
        // frame runs.
        Assert.Contains("Nativelarge_RIGHT", Banners);
        Run(0.02f);
        Assert.Equal("selection_scene", Application.loadedLevelName);

        // marker is a plain object in the current scene; playagain's load must destroy it, which
        // the null Find confirms.
        new GameObject("marker");
        levelndscript.totalenemy = 3;
        new GameObject("menu").Wire<sceneManager>().playagain();
        Run(0.02f);
        Assert.Equal(0, levelndscript.totalenemy);
        Assert.Equal("selection_scene", Application.loadedLevelName);
        Assert.Null(GameObject.Find("marker"));

        new GameObject("menu").Wire<sceneManager>().Gotomainmenu();
        Run(0.02f);
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingScreenPlacesBannersAndHidesItselfAfterSixSeconds()
    {
        // Running 4 seconds first checks that the six-second hide counts from when loadingads
        // starts, not from time zero.
        Run(4);
        // Time is paused before the component exists, and its startup is expected to set timeScale
        // back to 1.
        Time.timeScale = 0;
        var loading = new GameObject("loading").Wire<loadingads>();
        Hide(loading.sound);
        Run(0.02f);
        Assert.Equal(1, Time.timeScale);
        AssertBanners("Nativelarge_RIGHT");
        Assert.Contains("AdMob: show interstitial asked", log.ToString());

        // 0.02 plus 5.9 is 5.92 seconds, still under six; the next 0.1 brings it to 6.02, past the
        // hide point.
        Run(5.9f);
        Assert.True(loading.gameObject.activeSelf);
        Run(0.1f);
        Assert.False(loading.gameObject.activeSelf);
        Assert.True(loading.sound.activeSelf);
        AssertBanners("Nativelarge_RIGHT", "Nativesmall_right", "Nativesmall_left");

        // loadscreeen is expected to load playarea 2 within two frames.
        new GameObject("screen").AddComponent<loadscreeen>();
        Run(0.04f);
        Assert.Equal("playarea 2", Application.loadedLevelName);
    }

    [Fact]
    public void MenuBannersArePlacedAndRemoved()
    {
        // The set is seeded with stale banners, so each ads component must remove others as well
        // as add its own; MENULOADADS leaves only the large right one.
        Banners.UnionWith(new[] { "Nativelarge_left", "Nativesmall_right", "Nativesmall_left" });
        new GameObject("menu").AddComponent<MENULOADADS>();
        Run(0.02f);
        AssertBanners("Nativelarge_RIGHT");

        new GameObject("panel").AddComponent<Panelads>();
        Run(0.02f);
        AssertBanners("Nativelarge_RIGHT", "Nativesmall_left");

        new GameObject("main").AddComponent<mainmenuads>();
        Run(0.02f);
        AssertBanners("Nativesmall_left");

        // Refilling the set checks that playareaads, like mainmenuads, removes every banner except
        // the small left one.
        Banners.UnionWith(new[] { "Nativelarge_RIGHT", "Nativelarge_left", "Nativesmall_right" });
        new GameObject("play area").AddComponent<playareaads>();
        Run(0.02f);
        AssertBanners("Nativesmall_left");
    }
}
