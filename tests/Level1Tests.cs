using UnityEngine;
using Xunit;

public class Level1Tests
{
    /// <summary>
    /// Each tool is pressed, then given 1.6 seconds before its ten dust sweeps begin.
    /// </summary>
    static readonly string Shower = "press BtnS\nwait 1.6\n" + Session.Repeat(10, i => "drag Shower Dust" + i + " 110");
    static readonly string Towel = "press BtnT\nwait 1.6\n" + Session.Repeat(10, i => "drag Towel Dust" + i + " 110");
    static readonly string Webs = "press BtnWeb\nwait 1.6\n" + Session.Repeat(3, i => "drag WebTool Web" + i + " 3");
    const string Pour = "drag Powder Bowl 1\ndrag SodaPowder Bowl 1\ndrag Water Bowl 1\ndrag Cream Bowl 1\ndrag Glue Bowl 1\nwait 6";

    [Fact]
    public void WholePathWinsThreeStarsAndNextOpensStageTwo()
    {
        var s = new Session().Enter(1);
        Assert.Contains("Dust10: active, position (4, -0.5), scale (1, 1), rotation 0, alpha 0.5", s.Do(Shower, "show Dust10"));
        Assert.Contains("BtnT: active, position (-3.86, 1)", s.Do("wait 2", "show BtnT"));
        Assert.Contains("Shower: active, position (8,", s.Show("Shower"));
        Assert.Contains("ParticleSystem stopped", s.Show("Rain"));
        Assert.Contains("alpha 0, sprite Dust3", s.Do(Towel, "show Dust3"));
        // Cleaning Done needs every cleaning step, including the cup and the pan.
        Assert.Contains("Cleaning Done", s.Do("wait 2", Webs, "press cup", "press Pan"));
        Assert.Contains("Items: active", s.Show("Items"));
        Assert.Contains("BoraxP: active, position (0, -1.2), scale (1, 1)", s.Do(Pour, "show BoraxP"));
        Assert.Contains("BtnFlav: active, position (-3.86, -1)", s.Show("BtnFlav"));
        Assert.Contains("ScrollRect 0, 0", s.Do("press BtnFlav", "wait 3", "show P"));
        Assert.Contains("sprite FlavorsBtn_2", s.Do("press FlavourBtn2", "wait 1.2", "show Flavour"));
        Assert.Contains("No object named Canvas", s.Show("Canvas"));
        Assert.Contains("Spoon: active, position (0, -1.82)", s.Do("drag Flavour Bowl 1", "wait 5", "show Spoon"));
        Assert.Contains("Animator off", s.Do("drag Spoon Bowl 100", "show MixLayer"));
        Assert.Contains("A\n", s.Do("drag Spoon Bowl 100").Replace("\r", ""));
        Assert.Contains("AudioSource stopped", s.Show("MixS"));
        Assert.Contains("BlackShape: active, position (0, 0), scale (1, 1)", s.Do("wait 2", "show BlackShape"));
        Assert.Contains("alpha 1, sprite Mixing2_2", s.Show("MixLayerA"));
        var win = s.Do("press ArrowL", "press Shape2", "wait 2.4");
        // The win text must not come 2.4 seconds after the shape pick, yet must come by 2.6
        // seconds.
        Assert.DoesNotContain("LevelComplete", win);
        Assert.Contains("Three STars", s.Do("wait 0.2"));
        Assert.Contains("sprite Shape2_2", s.Show("ShapeObj"));
        Assert.Contains("sprite Moulds_1", s.Show("MouldShape"));
        s.Do("wait 2");
        s.Shown("Win", "Active1", "Active2", "Active3", "Black", "Number1");
        Assert.Contains("next1: active, position (3.88, -2.5)", s.Show("next1"));
        // Once the level is won, the clock shows the same thing a second later.
        var clock = s.Show("clock");
        Assert.Equal(clock, s.Do("wait 1", "show clock"));
        // next1 loads build index 6, where frame1 is then shown as pressable.
        Assert.Contains("Loaded screen 6", s.Do("press next1", "wait 0.1"));
        Assert.Contains("tk2dButton on", s.Show("frame1"));
    }

    [Fact]
    public void FinishingWithLessThanTwentySecondsLeftWinsTwoStars()
    {
        var s = new Session().Enter(1);
        // The opening 70 second wait makes the same path finish with under twenty seconds left.
        s.Do("wait 70", Shower, "wait 2", Towel, "wait 2", Webs, "press cup", "press Pan", Pour, "press BtnFlav", "wait 3");
        s.Do("press FlavourBtn0", "wait 1.2", "drag Flavour Bowl 1", "wait 5", "drag Spoon Bowl 200", "wait 2");
        Assert.Contains("two STars", s.Do("press Shape1", "wait 3"));
        Assert.InRange(GameManager.Instance.timecheck, 1, 19);
        s.Shown("Win", "Active1", "Active2");
        Assert.Contains("scale (0, 0)", s.Show("Active3"));
        Assert.Contains("next1: active, position (3.88, -2.5)", s.Do("wait 2", "show next1"));
    }

    [Fact]
    public void TimeOutShowsTheLoseScreenAndRetryClearsEveryFlag()
    {
        var s = new Session().Enter(1);
        s.Do("press cup", "press Pan");
        Assert.True(GameManager.Instance.K && GameManager.Instance.L);
        // The lose text is absent at 149.5 seconds and present by 150.1.
        Assert.DoesNotContain("one star", s.Do("wait 149.5"));
        // Reply is still untouchable while the lose screen is growing in.
        Assert.Contains("Reply cannot be touched", s.Do("press Reply"));
        Assert.Contains("one star", s.Do("wait 0.6"));
        s.Shown("Loose", "Reply", "Active1", "Black", "Number1");
        Assert.Contains("scale (0, 0)", s.Show("Active2"));
        foreach (var name in new[] { "Shower", "Towel", "WebTool", "BtnS", "BtnFlav", "Bowl", "GlueP" }) Assert.Contains("BoxCollider off", s.Show(name));
        Assert.Contains("Shower cannot be touched", s.Do("drag Shower Dust1 5"));
        // Retry reloads build index 2, and after the reload K and L are both false and the tools
        // can be touched again.
        Assert.Contains("Loaded screen 2", s.Do("press Reply"));
        s.Do("wait 0.1");
        Assert.False(GameManager.Instance.K || GameManager.Instance.L);
        Assert.Contains("Loose: active, position (0, 0.5), scale (0, 0)", s.Show("Loose"));
        Assert.Contains("BoxCollider on", s.Show("Shower"));
    }

    [Fact]
    public void BottlesAppearOnlyOnceEveryCleaningStepIsDone()
    {
        var s = new Session().Enter(1);
        s.Do(Shower, "wait 2", Webs, "press cup", "press Pan");
        Assert.Contains("Items: inactive", s.Show("Items"));
        Assert.Contains("Cleaning Done", s.Do(Towel));
        Assert.Contains("Items: active", s.Show("Items"));
    }

    [Fact]
    public void ABottleLetGoOutsideTheBowlGoesBack()
    {
        var s = new Session().Enter(1);
        s.Do(Shower, "wait 2", Webs, "press cup", "press Pan", Towel);
        // A drop at 4,2 misses the bowl, so Powder returns to (-4, -2.8), keeps its Drag and
        // leaves BoraxP hidden.
        s.Do("drag Powder 4,2 30");
        Assert.Contains("Powder: active, position (-4, -2.8), scale (1, 1), rotation 0, alpha 1, sprite Powder; BoxCollider on, Drag on", s.Show("Powder"));
        Assert.Contains("scale (0, 0)", s.Do("wait 5", "show BoraxP"));
        // After a pour into the bowl, Powder no longer has Drag.
        Assert.DoesNotContain("Drag", s.Do("drag Powder Bowl 1", "show Powder"));
        Assert.Contains("scale (1, 1)", s.Do("wait 5", "show BoraxP"));
    }
}
