/*
 * Plays stage 3 through Session and checks the Player's printed state. The constants run the six
 * machines and then stir with two Blender drags onto the bowl. The full path goes on through the
 * mould picks and three offM fills to the result screen and the stage selection. Other tests cover
 * the time-out, a fill caught by the clock, and presses on a disabled fill button.
 */
using Xunit;

public class Level3Tests
{
    const string Machines = "press Off1\nwait 4.1\npress off2\nwait 4.1\npress off3\nwait 3.6\npress off4\nwait 4.1\npress off5\nwait 2.1\npress off6\nwait 4.1";
    const string Stir = "drag Blender bowl 100\ndrag Blender bowl 100\nwait 3.6";

    [Fact]
    public void WholePathWinsThreeStarsAndNextOpensStageFour()
    {
        var s = new Session().Enter(3);
        s.Do(Machines);
        Assert.Contains("Blender: active, position (2.37, 0)", s.Show("Blender"));
        s.Shown("BoraxP", "SodaP", "Water", "Glue", "Cream", "Flav");
        // After the first drag the mixing animation and sound stop, and the mould Canvas stays
        // inactive until the second drag.
        s.Do("drag Blender bowl 100");
        Assert.Contains("Animator off", s.Show("MixLayer"));
        Assert.Contains("AudioSource stopped", s.Show("MixS"));
        Assert.Contains("Canvas: inactive", s.Show("Canvas"));
        s.Do("drag Blender bowl 100", "wait 1");
        Assert.Contains("scale (0, 0)", s.Show("Flav"));
        Assert.Contains("Canvas: active", s.Show("Canvas"));
        Assert.Contains("alpha 1, sprite MixLayerA", s.Show("MixLayerA"));
        // 2.6 s later the mould list P sits at scroll position 0, 0.
        Assert.Contains("ScrollRect 0, 0", s.Do("wait 2.6", "show P"));
        // Three mould picks destroy the Canvas and the bowl and prepare F1 to F3 at alpha 0.
        s.Do("press MoldBtn5", "press MoldBtn2", "press MoldBtn9");
        Assert.Contains("No object named Canvas", s.Show("Canvas"));
        Assert.Contains("No object named bowl", s.Show("bowl"));
        Assert.Contains("sprite Moldss_4", s.Show("Mold1"));
        Assert.Contains("alpha 0, sprite Colors_1", s.Show("F2"));
        Assert.Contains("tk2dButton on -> Mater", s.Do("wait 3.1", "show offM"));
        // Each offM press switches the button's target from Mater to MaterA while the fill runs.
        Assert.Contains("tk2dButton off -> MaterA", s.Do("press offM", "show offM"));
        Assert.Contains("alpha 1, sprite Colors_4", s.Do("wait 5.1", "show F1"));
        s.Do("press offM", "wait 5.1");
        Assert.Contains("alpha 1, sprite Colors_1", s.Show("F2"));
        // The result screen must not appear within 4.9 s of the third fill, yet must appear by 5.1
        // s.
        var win = s.Do("press offM", "wait 4.9");
        Assert.DoesNotContain("Stars", win);
        Assert.Contains("3 Stars", s.Do("wait 0.2"));
        Assert.Contains("alpha 1, sprite Colors_8", s.Show("F3"));
        s.Do("wait 2");
        s.Shown("Win", "Active3", "Black", "Number3");
        Assert.Contains("Loaded screen 6", s.Do("press next1", "wait 0.1"));
        Assert.Contains("tk2dButton on", s.Show("frame3"));
    }

    [Fact]
    public void TimeOutShowsTheLoseScreenAndRetryReloads()
    {
        var s = new Session().Enter(3);
        s.Do("wait 99.5");
        Assert.Contains("Loose: active, position (0, 0.5), scale (0, 0)", s.Show("Loose"));
        s.Do("wait 0.6");
        s.Shown("Loose", "Reply", "Black", "Number3");
        s.Gone("pipe", "canvas", "Off1", "machine");
        Assert.Contains("Loaded screen 4", s.Do("press Reply"));
        Assert.Contains("tk2dButton on", s.Do("wait 0.1", "show Off1"));
    }

    [Fact]
    public void AFillUnderWayWhenTheClockRunsOutDoesNotWin()
    {
        var s = new Session().Enter(3);
        // Starting 54 s late, the third fill is still running when time runs out, so Loose shows
        // and Win does not.
        s.Do("wait 54", Machines, Stir, "press MoldBtn1", "press MoldBtn2", "press MoldBtn3", "wait 3.1");
        s.Do("press offM", "wait 5.1", "press offM", "wait 5.1", "press offM", "wait 6");
        s.Shown("Loose");
        Assert.Contains("scale (0, 0)", s.Show("Win"));
    }

    [Fact]
    public void TheFillButtonDoesNothingWhileDisabledAndAFourthMouldPickFillsNothing()
    {
        var s = new Session().Enter(3);
        s.Do(Machines, Stir, "press MoldBtn1", "press MoldBtn2", "press MoldBtn3");
        // After three picks the MoldBtn4 button no longer exists, and Mold3 keeps the third pick.
        Assert.Contains("No object named MoldBtn4", s.Do("press MoldBtn4"));
        Assert.Contains("sprite Moldss_2", s.Show("Mold3"));
        // F1 is still at alpha 0 after 2.5 s, so the fill is not finished yet.
        s.Do("press offM", "wait 2.5");
        Assert.Contains("alpha 0", s.Show("F1"));
        // After 7.5 s F1 is filled but F2 is not, so the presses made during F1's fill started
        // nothing.
        s.Do("press offM", "wait 2.5", "press offM", "wait 2.5");
        Assert.Contains("alpha 1", s.Show("F1"));
        Assert.Contains("alpha 0", s.Show("F2"));
    }
}
