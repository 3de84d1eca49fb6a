/*
 * Plays stage 2 through the Player by way of Session and checks the text it prints for each
 * object's state. Each test enters the level from the menu and then sends press, wait and show
 * commands. The three constants replay the machine, flavour and mixing runs, so later tests can
 * reach the shape and fill steps quickly. The tests cover the full win, the lose screen on
 * time-out, steps still running when the clock ends, machines pressed before their turn, and a
 * third shape pick.
 */
using Xunit;

public class Level2Tests
{
    /// <summary>
    /// Session.Do splits each block on newlines, so every line here runs as one Player command; the
    /// waits leave each machine time to finish before the next button is pressed.
    /// </summary>
    const string Machines = "press Off1\nwait 5.1\npress off2\nwait 5.1\npress off3\nwait 4.1\npress off4\nwait 3.6\npress off5\nwait 3.1";
    const string Flavour = "press FButton\npress L\npress L\npress Flavour3\nwait 2.6";
    const string Mixing = "press off6\nwait 4.1\npress off7\nwait 5.6\npress off8\nwait 4.1";

    [Fact]
    public void WholePathWinsThreeStarsAndNextOpensStageThree()
    {
        // Enter(2) saves Val1 = 1 in this session's own prefs file, so frame1 is pressable, then
        // goes through Play, frame1 and a 0.1 s wait for the loading screen.
        var s = new Session().Enter(2);
        s.Do(Machines);
        Assert.Contains("FButton: active, position (3.4, 0)", s.Show("FButton"));
        // Do returns only what these four commands printed, so the check falls on the final show;
        // two L presses leave the strip at x = -4.
        Assert.Contains("position (-4, 0)", s.Do("press FButton", "press L", "press L", "show moveparent"));
        Assert.Contains("tk2dButton off", s.Show("Flavour1"));
        Assert.Contains("tk2dButton on", s.Show("Flavour3"));
        // The flavour counts as chosen only after the 2.6 s wait: Flavour3 is off again and Flav
        // carries the picked sprite.
        s.Do("press Flavour3", "wait 2.6");
        s.Shown("BoraxP", "SodaP", "Glue", "Water", "Cream");
        Assert.Contains("tk2dButton off", s.Show("Flavour3"));
        Assert.Contains("sprite Flavours_2", s.Show("Flav"));
        Assert.Contains("tk2dButton on", s.Show("off6"));
        s.Do("press off6", "wait 2.1");
        Assert.Contains("Animator on", s.Show("Mix2"));
        s.Do("wait 2");
        Assert.Contains("tk2dButton on", s.Show("off7"));
        Assert.Contains("alpha 1, sprite Mixing3_2", s.Show("Mix3"));
        s.Do("press off7", "wait 5.4");
        Assert.Contains("tk2dButton off", s.Show("off8"));
        Assert.Contains("ParticleSystem playing", s.Show("Gli2"));
        // The extra 0.2 s is needed because off8 was still off after the 5.4 s wait.
        s.Do("wait 0.2", "press off8", "wait 2.1");
        Assert.Contains("alpha 1, sprite GliMIxingggg_2; Animator off", s.Show("MixGli"));
        // The two shape picks fill the moulds in order, Shape4 into Mould1/Color1 and Shape7 into
        // Mould2/Color2.
        s.Do("wait 2", "press ArrowL", "press Shape4", "press Shape7", "wait 2.6");
        Assert.Contains("sprite Molds_3", s.Show("Mould1"));
        Assert.Contains("sprite Shapee4_2", s.Show("Color1"));
        Assert.Contains("sprite Molds_6", s.Show("Mould2"));
        Assert.Contains("sprite Shapee7_2", s.Show("Color2"));
        Assert.Contains("No object named bowl", s.Show("bowl"));
        // off9 targets Add2 and is off while the first fill runs; Color1 reaches alpha 1 by 3 s,
        // and the button is back on by 6.1 s.
        Assert.Contains("tk2dButton off -> Add2", s.Do("press off9", "wait 3", "show off9"));
        Assert.Contains("alpha 1", s.Show("Color1"));
        Assert.Contains("tk2dButton on -> Add2", s.Do("wait 3.1", "show off9"));
        // The result screen must not appear within 3.9 s of the second fill, yet must appear by
        // 4.1 s.
        var win = s.Do("press off9", "wait 3.9");
        Assert.DoesNotContain("Stars", win);
        Assert.Contains("3 Stars", s.Do("wait 0.2"));
        s.Do("wait 2");
        s.Shown("Win", "Active3", "Black", "Number2");
        Assert.Contains("alpha 1", s.Show("Color2"));
        Assert.Contains("next1: active, position (3.88, -2.5)", s.Show("next1"));
        // Screen 6 shows frame2 pressable, so winning stage 2 unlocks the next stage.
        Assert.Contains("Loaded screen 6", s.Do("press next1", "wait 0.1"));
        Assert.Contains("tk2dButton on", s.Show("frame2"));
    }

    [Fact]
    public void TimeOutShowsTheLoseScreenAndRetryReloads()
    {
        var s = new Session().Enter(2);
        s.Do("wait 99.5");
        // At 99.5 s Loose is active but still at scale 0; by 100.1 s it is fully shown.
        Assert.Contains("Loose: active, position (0, 0.5), scale (0, 0)", s.Show("Loose"));
        s.Do("wait 0.6");
        s.Shown("Loose", "Reply", "Black", "Number2");
        Assert.Contains("scale (0, 0)", s.Show("Active1"));
        s.Gone("pipe", "Off1", "MovingObj", "FButton", "Canvas");
        // Reply reloads screen 3, the same screen that Enter(2) reaches.
        Assert.Contains("Loaded screen 3", s.Do("press Reply"));
        Assert.Contains("tk2dButton on", s.Do("wait 0.1", "show Off1"));
    }

    [Fact]
    public void StepsUnderWayWhenTheClockRunsOutStopBehindTheLoseScreen()
    {
        var s = new Session().Enter(2);
        // A press made just before the time-out, whose step runs past it, must not throw.
        Assert.DoesNotContain("Exception", s.Do("wait 97", "press Off1", "wait 8"));
        var late = new Session().Enter(2);
        // Starting 51 s late puts the final off9 fill across the time-out, so Loose shows and Win
        // stays at scale 0.
        late.Do("wait 51", Machines, Flavour, Mixing, "press Shape1", "press Shape2", "wait 2.6", "press off9", "wait 6.1", "press off9", "wait 6");
        late.Shown("Loose");
        Assert.Contains("scale (0, 0)", late.Show("Win"));
    }

    [Fact]
    public void AMachinePressedBeforeItsTurnDoesNothing()
    {
        var s = new Session().Enter(2);
        s.Do("press off2", "press off4", "wait 6");
        Assert.Contains("scale (0, 0)", s.Show("SodaP"));
        Assert.Contains("scale (0, 0)", s.Show("Water"));
        // off2 pressed 4.5 s after Off1 is ignored; the button only turns on between 5.5 s and 6.1
        // s.
        s.Do("press Off1", "wait 4.5", "press off2", "wait 1");
        Assert.Contains("scale (0, 0)", s.Show("SodaP"));
        Assert.Contains("tk2dButton on", s.Do("wait 0.6", "show off2"));
    }

    [Fact]
    public void AThirdShapePickFillsNothing()
    {
        var s = new Session().Enter(2);
        s.Do(Machines, Flavour, Mixing, "press Shape1", "press Shape2");
        // Once two shapes are picked the Shape3 button is gone, and Mould2 keeps the second pick.
        Assert.Contains("No object named Shape3", s.Do("press Shape3"));
        Assert.Contains("sprite Molds_1", s.Show("Mould2"));
        Assert.Contains("sprite Shapee2_2", s.Show("Color2"));
    }
}
