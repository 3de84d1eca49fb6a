/*
 * Plays stage 4 through Session, where ingredients are dragged onto the Bowl rather than pressed.
 * Pour drags five ingredients in order, each after the previous one has finished. The colour, two
 * Blender drags, mould picks, offM fills and three shade picks follow, and then the result screen.
 * Other tests cover the earlier time-out, steps caught by the clock, and ingredients dragged out
 * of turn or let go outside the Bowl.
 */
using Xunit;

public class Level4Tests
{
    const string Pour = "drag Powder Bowl 1\nwait 3.6\ndrag Soda Bowl 1\nwait 3.6\ndrag Cream Bowl 1\nwait 3.6\ndrag Water Bowl 1\nwait 3.6\ndrag Glue Bowl 1\nwait 5.1";

    [Fact]
    public void WholePathWinsThreeStarsAndNextLeadsToTheStageSelection()
    {
        var s = new Session().Enter(4);
        // The Timer is still off at 2 s and on by 2.2 s, so the clock starts late on this stage.
        Assert.Contains("Timer off", s.Do("wait 2", "show Timer"));
        Assert.Contains("clock: active, position (-3.93, 3.5)", s.Show("clock"));
        Assert.Contains("Timer on", s.Do("wait 0.2", "show Timer"));
        s.Do(Pour);
        s.Shown("PowderP", "BoraxP", "CreamP", "WaterP", "GlueP");
        Assert.Contains("color: active, position (-3.09, -2)", s.Show("color"));
        s.Do("drag color Bowl 1", "wait 5.1");
        Assert.Contains("scale (1, 1)", s.Show("ColorP"));
        Assert.Contains("Blender: active, position (-2.47, 1)", s.Show("Blender"));
        // The first Blender drag stops the Mix animation but leaves PanelA inactive until the
        // second drag.
        s.Do("drag Blender Bowl 100");
        Assert.Contains("Animator off", s.Show("Mix"));
        Assert.Contains("PanelA: inactive", s.Show("PanelA"));
        s.Do("drag Blender Bowl 100", "wait 1");
        Assert.Contains("PanelA: active", s.Show("PanelA"));
        Assert.Contains("alpha 1, sprite Mix1", s.Show("Mix1"));
        Assert.Contains("ScrollRect 0, 0", s.Do("wait 2.6", "show P"));
        s.Do("press MoldBtn3", "press MoldBtn1", "press MoldBtn10");
        // Picking the three moulds destroys PanelA and the Bowl.
        s.Gone("PanelA", "Bowl");
        Assert.Contains("alpha 0, sprite Colorss_9", s.Show("Color3"));
        Assert.Contains("tk2dButton on -> Mater", s.Do("wait 3.1", "show offM"));
        s.Do("press offM", "wait 5.1", "press offM", "wait 5.1", "press offM", "wait 5.1");
        foreach (var name in new[] { "Color1", "Color2", "Color3" }) Assert.Contains("alpha 1", s.Show(name));
        // Once the three fills finish, the machine is destroyed and the shade panel opens.
        Assert.Contains("No object named machine", s.Show("machine"));
        Assert.Contains("ShadePanels: active", s.Show("ShadePanels"));
        // Each shade pick fills the next Shade slot in order; after the third pick the panels
        // close.
        s.Do("press ShadeBtn1", "press ShadeBtn2", "press ShadeBtn3");
        Assert.Contains("scale (1, 1), rotation 0, alpha 1, sprite Shades2_0", s.Show("Shade1"));
        Assert.Contains("sprite Shades0_1", s.Show("Shade2"));
        Assert.Contains("sprite Shades9_2", s.Show("Shade3"));
        Assert.Contains("ShadePanels: inactive", s.Show("ShadePanels"));
        // The result screen appears between 0.9 s and 1.1 s after the last shade pick.
        Assert.DoesNotContain("Stars", s.Do("wait 0.9"));
        Assert.Contains("3 Stars", s.Do("wait 0.2"));
        s.Do("wait 2");
        s.Shown("Win", "Active3", "Black", "Number4");
        Assert.Contains("Loaded screen 6", s.Do("press next1", "wait 0.1"));
    }

    [Fact]
    public void TimeOutShowsTheLoseScreenAndTurnsOffTheIngredients()
    {
        var s = new Session().Enter(4);
        // Stage 4 times out sooner: Loose is present at 92 s and fully shown 0.3 s later.
        s.Do("wait 92");
        Assert.Contains("Loose: active, position (0, 0.5), scale (0, 0)", s.Show("Loose"));
        s.Do("wait 0.3");
        s.Shown("Loose", "Reply", "Black", "Number4");
        s.Gone("canvas", "machine");
        // Every ingredient's collider is turned off, so a later drag is refused with a message.
        foreach (var name in new[] { "Powder", "Soda", "Cream", "Water", "Glue", "Blender" }) Assert.Contains("BoxCollider off", s.Show(name));
        Assert.Contains("Powder cannot be touched", s.Do("drag Powder Bowl 1"));
    }

    [Fact]
    public void StepsUnderWayWhenTheClockRunsOutStopBehindTheLoseScreen()
    {
        const string Fills = "press offM\nwait 5.1\npress offM\nwait 5.1\npress offM";
        var mixed = Pour + "\ndrag color Bowl 1\nwait 5.1\ndrag Blender Bowl 100\ndrag Blender Bowl 100\nwait 3.6\npress MoldBtn3\npress MoldBtn1\npress MoldBtn10\nwait 3.1";
        var s = new Session().Enter(4);
        Assert.DoesNotContain("Exception", s.Do("wait 44.2", mixed, Fills, "wait 6"));
        var late = new Session().Enter(4);
        // Starting 41.2 s late leaves the shade picks to the last moment, so the time-out wins and
        // Win stays at scale 0.
        late.Do("wait 41.2", mixed, Fills, "wait 5.1", "press ShadeBtn1", "press ShadeBtn2", "press ShadeBtn3", "wait 3");
        late.Shown("Loose");
        Assert.Contains("scale (0, 0)", late.Show("Win"));
    }

    [Fact]
    public void AnIngredientCannotBeTouchedBeforeItsTurnAndGoesBackWhenLetGoOutside()
    {
        var s = new Session().Enter(4);
        Assert.Contains("Soda cannot be touched", s.Do("drag Soda Bowl 3"));
        // A drag let go at 3,3 instead of the Bowl sends Powder back to its start, and the Indi
        // marker stays hidden.
        s.Do("drag Powder 3,3 10");
        Assert.Contains("Powder: active, position (-4, -2.8), scale (1, 1), rotation 0, alpha 1, sprite Powder; BoxCollider on, Drag1 on", s.Show("Powder"));
        Assert.Contains("scale (0, 0)", s.Show("Indi"));
        s.Do("drag Powder Bowl 1", "wait 3.4");
        // Soda is still locked 3.4 s after Powder and usable by 3.6 s.
        Assert.Contains("Soda cannot be touched", s.Do("drag Soda Bowl 3"));
        s.Do("wait 0.2", "drag Soda Bowl 1", "wait 1");
        Assert.Contains("rotation 180", s.Show("Soda"));
    }
}
