/*
 * xUnit tests of the in-level control scripts. Each test builds just the objects one script
 * touches and then presses that script's buttons or runs frames. It asserts which objects are
 * shown or hidden, which shared flags are set, and what was played or logged. A one-frame Run
 * before pressing lets the script's Start run first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlTests : SceneTest
{
    [Fact]
    public void CameraButtonSwitchesBetweenOrbitAndCarCamera()
    {
        var cams = new GameObject("camera button").Wire<changecam>();
        Run(0.02f);
        cams.changecam1();
        Assert.True(cams.orbitcam.activeSelf && !cams.rcccam.activeSelf);
        cams.changecam1();
        Assert.True(cams.rcccam.activeSelf && !cams.orbitcam.activeSelf);
    }

    [Fact]
    public void ControlButtonTogglesTheSteeringWheelOfTheBus()
    {
        // Nothing but this bus-tagged object links the control button to the controller.
        var wheel = Tagged("bus", "bus").AddComponent<RCCCarControllerV2>();
        var control = new GameObject("control change Button").AddComponent<changecontrol>();
        control.changeControl1();
        Assert.True(wheel.steeringWheel);
        control.changeControl1();
        Assert.False(wheel.steeringWheel);
        // The third press turns the wheel on again, and hidesteering must then turn it off.
        control.changeControl1();
        control.hidesteering();
        Assert.False(wheel.steeringWheel);
    }

    [Fact]
    public void GearsShowTheirPairOfButtons()
    {
        var gears = new GameObject("gears").Wire<Gearmanager>();
        gears.backgear();
        Assert.True(gears.R.activeSelf && gears.Brake.activeSelf && !gears.D.activeSelf && !gears.Race.activeSelf);
        gears.forward();
        Assert.True(gears.D.activeSelf && gears.Race.activeSelf && !gears.R.activeSelf && !gears.Brake.activeSelf);
    }

    [Fact]
    public void HeadlightsFollowTheButton()
    {
        // A static flag outlives the test's objects, so it is set to a known value first.
        headlights.lightson = false;
        var lamp = new GameObject("lamp");
        var light = lamp.AddComponent<Light>();
        lamp.AddComponent<headlightmaNAGER>();
        Run(0.02f);
        Assert.False(light.enabled);
        new GameObject("button").AddComponent<headlights>().lights();
        Run(0.02f);
        Assert.True(light.enabled);
    }

    [Fact]
    public void MinimapHidesAfterLoadThenToggles()
    {
        var map = Tagged("minimap", "map");
        var button = new GameObject("map button").AddComponent<hidemap>();
        // 73 frames end at 1.46 s and three more end at 1.52 s. The map must therefore still show
        // at the first check and be hidden by the second.
        Run(1.46f);
        Assert.True(map.activeSelf);
        Run(0.06f);
        Assert.False(map.activeSelf);
        button.hidemap1();
        Assert.True(map.activeSelf);
        button.hidemap1();
        Assert.False(map.activeSelf);
    }

    [Fact]
    public void IndicatorTogglesItsSet()
    {
        var indicator = new GameObject("indicator").Wire<indicator>();
        foreach (var arrow in new[] { indicator.m, indicator.other1 })
        {
            // Wire leaves the arrows bare, so each one gets the components that indi works on.
            arrow.AddComponent<Animator>();
            arrow.AddComponent<Image>();
        }
        indicator.indi();
        Assert.True(indicator.m.GetComponent<Animator>().enabled && !indicator.other1.GetComponent<Animator>().enabled);
        Assert.True(indicator.mi.activeSelf && indicator.GreenBusMi.activeSelf && !indicator.oi.activeSelf && !indicator.GreenBus0i.activeSelf);
        indicator.indi();
        Assert.False(indicator.m.GetComponent<Animator>().enabled || indicator.mi.activeSelf || indicator.GreenBusMi.activeSelf);
    }

    [Fact]
    public void RaceAndBrakeSetRacevar()
    {
        // Set true first, so the single frame shows that the pedal's Start clears it.
        dragable.racevar = true;
        var pedal = new GameObject("pedal").AddComponent<dragable>();
        Run(0.02f);
        Assert.False(dragable.racevar);
        pedal.race();
        Assert.True(dragable.racevar);
        pedal.brake();
        Assert.False(dragable.racevar);
    }

    [Fact]
    public void HelpersPlayHideCopyAndName()
    {
        var speaker = new GameObject("speaker");
        var source = speaker.AddComponent<AudioSource>();
        var message = speaker.Wire<playaudio>().message;
        var walker = new GameObject("walker");
        var walk = walker.AddComponent<Animation>();
        walker.AddComponent<playanimation>();
        var path = new GameObject("path");
        path.AddComponent<disablepath>();
        var garage = new GameObject("garage").Wire<testinstiate>().garagedate;
        garage.gameObject.AddComponent<Light>();
        var sensor = new GameObject("sensor").AddComponent<name>();
        // At 1.46 s the walk animation, the hidden path and the copy are already in place, but no
        // clip has played yet. By 1.52 s the message clip has played.
        Run(1.46f);
        Assert.Empty(source.played);
        Assert.True(walk.IsPlaying("maleWalk"));
        Assert.False(path.activeSelf);
        var copy = GameObject.Find("garagedate(Clone)");
        // Vector3 equality compares the float fields, so the copy's position must match exactly.
        Assert.Equal(new Vector3(171.2f, 172.32f, -0.1875f), copy.transform.position);
        Assert.NotNull(copy.GetComponent<Light>());
        Run(0.06f);
        Assert.Equal(new[] { message }, source.played);

        // The exit comes from a newly named object, and that name must appear in the log.
        sensor.gameObject.SendMessage("OnTriggerExit", new GameObject("leaving car").AddComponent<Collider>());
        Assert.Contains("leaving car", log.ToString());
    }
}
