/*
 * xUnit tests that run the level scripts through their timed steps. They cover level setup by
 * level, weather and free mode, weather effects, engine start, pick-up and drop-off, the level end
 * and saved progress, the countdown, game over, pause, cargo, traffic and barriers. Bus and Level
 * build the shared pieces. Much of the state the scripts share is static and outlives a test's
 * objects, so tests set it first and some reset it afterwards. Each Run is sized in 1/50 s frames
 * to land just before or just after a timed step.
 */
using EVP;
using SWS;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>
    /// Builds a bus-tagged object with a Rigidbody, whose isKinematic the tests read as the bus
    /// being held. Its controller's steering wheel starts on, so that turning it off can be seen.
    /// </summary>
    static GameObject Bus()
    {
        var bus = Tagged("bus", "bus");
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<RCCCarControllerV2>().steeringWheel = true;
        return bus;
    }

    static managelevel Level(int level, string weather, bool free = false)
    {
        // The static choices are set before the manager exists, so they are in place when its
        // Start runs during the next Run.
        sceneManager.level = level;
        changeweather.weather = weather;
        managelevel.free = free;
        var manager = new GameObject("level manager").Wire<managelevel>();
        manager.camera1.AddComponent<RCCCarCamera>();
        manager.camera2.AddComponent<RCCCameraOrbit>();
        // Both maps and the first two levels start hidden, so each test sees which one setup turns
        // on.
        Hide(manager.city, manager.offroad, manager.L1, manager.L2);
        manager.ref1.transform.position = new Vector3(10, 0, 5);
        manager.ref2.transform.position = new Vector3(20, 0, 5);
        manager.ref13.transform.position = new Vector3(130, 0, 5);
        return manager;
    }

    [Fact]
    public void LevelSetupPutsTheVehicleAtItsStartOnceAndTheCamerasFollowIt()
    {
        var manager = Level(1, "clear");
        var bus = Bus();
        Run(0.12f);
        Assert.True(manager.offroad.activeSelf && !manager.city.activeSelf && manager.L1.activeSelf);
        Assert.Equal(new Vector3(10, 0, 5), bus.transform.position);

        // After being moved away, the bus stays put for 25 more frames, so setup places it only
        // once. Meanwhile camera1 tracks its position.
        bus.transform.position = new Vector3(50, 0, 0);
        Run(0.5f);
        Assert.Equal(new Vector3(50, 0, 0), bus.transform.position);
        Assert.Equal(bus.transform.position, manager.camera1.transform.position);
        Assert.Same(bus.transform, manager.camera1.GetComponent<RCCCarCamera>().playerCar);
        Assert.Same(bus.transform, manager.camera2.GetComponent<RCCCameraOrbit>().target);
    }

    [Theory]
    [InlineData(2, "clear", "city1", true)]
    [InlineData(2, "night", "night", true)]
    [InlineData(1, "rain", "night", false)]
    public void MapAndSkyboxFollowLevelAndWeather(int level, string weather, string skybox, bool city)
    {
        // The skybox is static and shared across tests, so it is cleared first; otherwise an
        // earlier case's skybox could pass.
        RenderSettings.skybox = null;
        var manager = Level(level, weather);
        Bus();
        Run(0.12f);
        // Wire names every material after its field, so the skybox's name tells which of the
        // manager's materials was chosen. Level 2 gets the city map with city1 in clear weather
        // and night at night. Level 1 in rain gets the offroad map with night.
        Assert.Equal(skybox, RenderSettings.skybox.name);
        Assert.Equal(city, manager.city.activeSelf);
        Assert.Equal(!city, manager.offroad.activeSelf);
    }

    [Fact]
    public void FreeModeHidesAllLevelsAndStartsAtRef13()
    {
        var manager = Level(2, "clear", free: true);
        var bus = Bus();
        Run(0.12f);
        // Reset before the asserts, so a failing assert cannot leave free mode on for later tests.
        managelevel.free = false;
        Assert.False(manager.allLevels.activeSelf);
        Assert.False(manager.L2.activeSelf);
        Assert.Equal(new Vector3(130, 0, 5), bus.transform.position);
    }

    [Fact]
    public void LightIsOffUnlessClearAndThunderOnlyInRain()
    {
        changeweather.weather = "night";
        var light = new GameObject("sun").AddComponent<Lightmanager>();
        var thunder = new GameObject("thunder").Wire<thundermanager>();
        Run(0.02f);
        Assert.False(light.gameObject.activeSelf);
        Assert.False(thunder.gameObject.activeSelf || thunder.rain.activeSelf);

        changeweather.weather = "rain";
        thunder = new GameObject("thunder").Wire<thundermanager>();
        // At 3.9 s the rain shows but no thunder has played yet. By 7.9 s at least one clip has
        // played, and every clip played is one of the two thunder clips.
        Run(3.9f);
        Assert.True(thunder.rain.activeSelf);
        Assert.Empty(thunder.audio.played);
        Run(4);
        Assert.NotEmpty(thunder.audio.played);
        Assert.All(thunder.audio.played, clip => Assert.Contains(clip, new[] { thunder.thundersound, thunder.thunder2 }));
    }

    [Fact]
    public void EngineStartHidesControlsThenShowsThem()
    {
        var canvas = new GameObject("RCCCanvas");
        var start = new GameObject("start button").Wire<carstart>();
        // Nine frames before the press, the RCC canvas is hidden and sound is muted.
        Run(0.18f);
        Assert.False(canvas.activeSelf);
        Assert.Equal(0, AudioListener.volume);

        start.start1();
        Assert.Equal(1, AudioListener.volume);
        Assert.Single(start.audio.played);
        // The button shrinks to zero scale at once. Within 0.5 s the canvas returns and the
        // button's object goes inactive.
        Assert.Equal(new Vector3(0, 0, 0), start.transform.localScale);
        Run(0.5f);
        Assert.True(canvas.activeSelf);
        Assert.False(start.gameObject.activeSelf);
    }

    [Fact]
    public void PickUpStopsTheBusWhilePassengersWalkIn()
    {
        var bus = Bus();
        var camchange = new GameObject("camchange");
        var animcan = new GameObject("animcan");
        var empty = Tagged("interior", "Empty");
        var seated = Tagged("seated", "passengerinterior");
        var path = new GameObject("path").AddComponent<PathManager>();
        var passenger = new GameObject("passenger");
        passenger.AddComponent<Animator>().enabled = false;
        passenger.AddComponent<splineMove>().enabled = false;
        passenger.AddComponent<passangerwalk>();
        var point = new GameObject("pick-up").Wire<pickup>();
        // Twelve frames let every Start run. The camera animation and the seated passengers are
        // hidden, and the walker gets the only path in the scene.
        Run(0.24f);
        Assert.False(animcan.activeSelf || seated.activeSelf);
        Assert.Same(path, passenger.GetComponent<splineMove>().pathContainer);

        // An entry by an Untagged object is ignored; the default entry starts the pick-up.
        Trigger(point, tag: "Untagged");
        Assert.True(point.sprite.activeSelf);
        Trigger(point);
        Assert.False(point.sprite.activeSelf || camchange.activeSelf);
        Assert.True(animcan.activeSelf);
        Assert.Single(point.audio.played);
        // Within 1.02 s the bus is held, and the passenger walks with the animator's pick flag
        // set.
        Run(1.02f);
        Assert.True(pickup.pick && bus.GetComponent<Rigidbody>().isKinematic);
        Assert.True(passenger.GetComponent<splineMove>().enabled && passenger.GetComponent<Animator>().GetBool("pick"));

        // Reaching the object tagged ride takes the passenger away, so Find, which sees only
        // active objects, no longer finds it.
        Trigger(passenger.GetComponent<passangerwalk>(), tag: "ride");
        Assert.Null(GameObject.Find("passenger"));
        // At 15.32 s after the entry the sequence is over. The bus is free, the seated passengers
        // and the camera switch are back, and the fade shows. The empty interior and camera
        // animation are hidden, and the point is gone.
        Run(14.3f);
        Assert.False(bus.GetComponent<Rigidbody>().isKinematic || empty.activeSelf || animcan.activeSelf);
        Assert.True(seated.activeSelf && camchange.activeSelf && point.fade.activeSelf);
        Assert.False(point.gameObject.activeSelf);
    }

    [Fact]
    public void DropOffActsOnTheFirstEntryOnly()
    {
        var bus = Bus();
        var finish = new GameObject("finishcam");
        new GameObject("control change Button").AddComponent<changecontrol>();
        var walker = new GameObject("walker");
        walker.AddComponent<Animator>().enabled = false;
        walker.AddComponent<splineMove>().enabled = false;
        walker.AddComponent<dropwalk>();
        var point = new GameObject("drop-off").Wire<drop>();
        point.rcccam.AddComponent<RCCCarCamera>();
        Hide(point.passangers, point.fade);
        levelndscript.totalenemy = 2;
        Run(0.02f);
        Assert.False(finish.activeSelf || drop.drop1);

        Trigger(point);
        Assert.True(point.passangers.activeSelf && finish.activeSelf && !point.rcccam.activeSelf && !point.gola.activeSelf);
        Assert.Same(bus.transform, point.rcccam.transform.parent);
        // Hidden by hand, so a second entry, which must do nothing, would show it again if it
        // acted.
        Hide(point.passangers);
        Trigger(point);
        Assert.False(point.passangers.activeSelf);

        // By 1.02 s the passengers count as dropped and the bus is held. One frame later the
        // walker starts.
        Run(1.02f);
        Assert.True(drop.drop1 && bus.GetComponent<Rigidbody>().isKinematic);
        Assert.Single(point.audio.played);
        Run(0.02f);
        Assert.True(walker.GetComponent<Animator>().enabled && walker.GetComponent<splineMove>().enabled);

        // Nine more seconds close the sequence. The car camera is back and unparented, and the bus
        // is freed. The finish camera and the point are gone, and an AdMob interstitial is asked
        // for. The enemy count is zeroed, sound is muted and the steering wheel is off.
        Run(9);
        Assert.True(point.rcccam.activeSelf && point.rcccam.GetComponent<RCCCarCamera>().enabled);
        Assert.Null(point.rcccam.transform.parent);
        Assert.False(bus.GetComponent<Rigidbody>().isKinematic || finish.activeSelf || point.gameObject.activeSelf);
        Assert.Contains("AdMob: show interstitial asked", log.ToString());
        Assert.Equal(0, levelndscript.totalenemy);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(bus.GetComponent<RCCCarControllerV2>().steeringWheel);
    }

    [Fact]
    public void LevelEndsFiveSecondsAfterTheLastEnemyButNotInItsFirstFiveSeconds()
    {
        // Zeroed so that only the two enemycount objects add to it, which gives Enemy 2.
        levelndscript.totalenemy = 0;
        new GameObject("enemy").AddComponent<enemycount>();
        new GameObject("enemy").AddComponent<enemycount>();
        var end = new GameObject("level end").Wire<levelndscript>();
        Hide(end.levelcomplete);
        Run(0.04f);
        Assert.Equal("Enemy 2", end.enemyleft.text);

        // The count is cleared at 0.04 s. The HUD still shows at 4.84 s and is gone at 5.04 s, yet
        // no panel appears until 10.14 s, five seconds later.
        levelndscript.totalenemy = 0;
        Run(4.8f);
        Assert.True(end.CANVASmaterial.activeSelf && end.MINIMAP.activeSelf);
        Run(0.2f);
        Assert.False(end.CANVASmaterial.activeSelf || end.MINIMAP.activeSelf);
        Assert.False(end.levelcomplete.activeSelf);
        Run(5.1f);
        Assert.True(end.levelcomplete.activeSelf);
        Assert.False(end.ROOTUI.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Single(end.audioS.played);
    }

    [Fact]
    public void ProgressIsSavedAfterFiveSecondsAndNeverLowered()
    {
        sceneManager.level = 3;
        levelndscript.totalenemy = 0;
        PlayerPrefs.SetInt("unlock", 2);
        new GameObject("progress").AddComponent<playarealockmanager>();
        // Nothing is saved at 4.9 s. By 5.1 s unlock holds the level plus one, 3 + 1 = 4.
        Run(4.9f);
        Assert.Equal(2, PlayerPrefs.GetInt("unlock"));
        Run(0.2f);
        Assert.Equal(4, PlayerPrefs.GetInt("unlock"));

        PlayerPrefs.SetInt("unlock", 9);
        Run(0.1f);
        Assert.Equal(9, PlayerPrefs.GetInt("unlock"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CountdownRunsOutUnlessPassengersWereDropped(bool dropped)
    {
        // drop.drop1 is static, so it is reset to false at the end.
        drop.drop1 = dropped;
        var overtimer = new GameObject("overtimer");
        overtimer.transform.localScale = new Vector3(0, 0, 0);
        var timer = new GameObject("timer").Wire<Coundowntimer>();
        // With one second to count, the timer reads 0 at 2.02 s and -1 at 4.02 s. By then, unless
        // passengers were dropped, the time-over screen shows, time and sound stop, and the small
        // right banner and an AppLovin interstitial are asked for.
        timer.totaltime = 1;
        Run(2.02f);
        Assert.Equal("0", timer.timeleft.text);
        Run(2);
        Assert.Equal("-1", timer.timeleft.text);
        Assert.Equal(dropped ? 0 : 1, overtimer.transform.localScale.x);
        Assert.Equal(dropped ? 1 : 0, Time.timeScale);
        Assert.Equal(dropped ? 1 : 0, AudioListener.volume);
        Assert.Equal(!dropped, Banners.Contains("Nativesmall_right"));
        Assert.Equal(!dropped, log.ToString().Contains("AppLovin: show interstitial asked"));
        drop.drop1 = false;
    }

    [Fact]
    public void GameOverOnlyForThePlayer()
    {
        var over = new GameObject("over");
        over.transform.localScale = new Vector3(0, 0, 0);
        var trap = new GameObject("trap").AddComponent<gameover>();
        Run(0.02f);
        // A trigger by traffic leaves time running; only the default entry ends the game.
        Trigger(trap, tag: "traffic");
        Assert.Equal(1, Time.timeScale);
        Trigger(trap);
        Assert.Equal(new Vector3(1, 1, 1), over.transform.localScale);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        AssertBanners("Nativelarge_RIGHT", "Nativesmall_right");
        Assert.Contains("Vibrate", log.ToString());
        Assert.Contains("AppLovin: show interstitial asked", log.ToString());
    }

    [Fact]
    public void PauseTogglesTimeSoundMenuAndAds()
    {
        var bus = Bus();
        new GameObject("control change Button").AddComponent<changecontrol>();
        var pause = new GameObject("pause").Wire<PauseScript>();
        Run(0.02f);
        // The first press stops time and sound, shows the menu and two banners, asks for a Heyzap
        // interstitial and turns steering off. The second press restores time, sound, the menu and
        // the banners.
        pause.pause();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(pause.pausemenu.activeSelf);
        Assert.False(bus.GetComponent<RCCCarControllerV2>().steeringWheel);
        AssertBanners("Nativelarge_RIGHT", "Nativesmall_right");
        Assert.Contains("Heyzap: show interstitial asked", log.ToString());

        pause.pause();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.False(pause.pausemenu.activeSelf);
        AssertBanners();
    }

    [Fact]
    public void CargoIsLoadedWhileTheCarIsHeld()
    {
        var loads = new GameObject("truck").Wire<manageload>();
        var box = new GameObject("box").Wire<boxload>();
        Hide(box.loadtodisable);
        var car = Tagged("car", "Player");
        car.AddComponent<Rigidbody>();
        var controller = car.AddComponent<RCCCarControllerV2>();
        var dock = new GameObject("dock").Wire<loadbox>();
        Hide(dock.load, dock.fade);
        Run(0.02f);
        Assert.False(loads.uperbox.activeSelf || loads.uperbarel.activeSelf);
        Assert.True(box.loadtodisable.activeSelf);

        // Untagged entries are ignored. The car's own collider carries the Player tag of its
        // object.
        Trigger(dock, tag: "Untagged");
        Assert.False(dock.fade.activeSelf);
        dock.gameObject.SendMessage("OnTriggerEnter", car.AddComponent<Collider>());
        Assert.True(dock.fade.activeSelf);
        // 1.52 s after the entry, the car is held with its controller off and the load shown. By
        // 4.52 s the car is released and the fade and dock are gone.
        Run(1.52f);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic && !controller.enabled && dock.load.activeSelf);
        Run(3);
        Assert.False(car.GetComponent<Rigidbody>().isKinematic || dock.fade.activeSelf || dock.gameObject.activeSelf);
        Assert.True(controller.enabled);
    }

    [Fact]
    public void TrafficStopsAndHonksWhileThePlayerIsInFront()
    {
        var horn = new GameObject("horn").Wire<playhorn>();
        var car = new GameObject("traffic car");
        var walker = car.AddComponent<splineMove>();
        var sensor = car.Wire<avoidtrafic>();
        sensor.car = car;
        var tyre = new GameObject("tyre").AddComponent<rotatetyre>();
        tyre.mycar = car;
        Run(0.04f);
        Assert.NotEqual(0, tyre.transform.rotation.eulerAngles.x);

        Trigger(sensor);
        Assert.Single(horn.audio.played);
        Assert.True(walker.paused);
        // While the walker is paused, the angle must hold for five frames. After the exit, one
        // frame turns the tyre again.
        var angle = tyre.transform.rotation.eulerAngles.x;
        Run(0.1f);
        Assert.Equal(angle, tyre.transform.rotation.eulerAngles.x);

        Trigger(sensor, "OnTriggerExit");
        Assert.False(walker.paused);
        Run(0.02f);
        Assert.NotEqual(angle, tyre.transform.rotation.eulerAngles.x);
    }

    [Fact]
    public void BarrierOpensForThePlayer()
    {
        var gate = new GameObject("gate");
        var barrier = new GameObject("barrier").Wire<openbarrier>();
        barrier.transform.SetParent(gate.transform);
        Hide(barrier.green);
        Run(0.02f);
        // One frame later the barrier has no parent, so its Start detached it.
        Assert.Null(barrier.transform.parent);
        Trigger(barrier, tag: "Untagged");
        Assert.False(barrier.green.activeSelf);
        Trigger(barrier);
        Assert.True(barrier.green.activeSelf);
        Assert.False(barrier.red.activeSelf);
    }
}
