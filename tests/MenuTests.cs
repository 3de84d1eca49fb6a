/*
 * Checks the main menu and stage selection through Session. It covers the eye blink timing,
 * background music that keeps playing across screens, the Rate and More links, stages unlocked
 * from saved progress, the arrow-driven stage strip, and the route from each stage button through
 * the loading screen.
 */
using Xunit;

public class MenuTests
{
    [Fact]
    public void EyesBlinkInTheirCycleAndThePlateJumpsIn()
    {
        var s = new Session();
        // The waits add up, so the checks fall at 0.45, 0.55, 1.15, 1.85, 2.75, 2.85 and 3.35 s.
        Assert.Contains("Eyes: active", s.Do("wait 0.45", "show Eyes"));
        Assert.Contains("Eyes: inactive", s.Do("wait 0.1", "show Eyes"));
        Assert.Contains("Eyes: active", s.Do("wait 0.6", "show Eyes"));
        Assert.Contains("Eyes: inactive", s.Do("wait 0.7", "show Eyes"));
        Assert.Contains("Eyes: inactive", s.Do("wait 0.9", "show Eyes"));
        Assert.Contains("Eyes: active", s.Do("wait 0.1", "show Eyes"));
        Assert.Contains("Eyes: inactive", s.Do("wait 0.5", "show Eyes"));
        Assert.Contains("position (-1.4, 1.72)", s.Show("plate"));
    }

    [Fact]
    public void MusicPlaysOnceAndIsNotRestartedOnReturn()
    {
        var s = new Session();
        // Volume 1 on the menu drops to 0.3 on the selection screen.
        Assert.Contains("AudioSource playing 2s volume 1", s.Do("wait 2", "show BGS"));
        Assert.Contains("Loaded screen 1", s.Do("press Play"));
        Assert.Contains("volume 0.3", s.Show("BGS"));
        Assert.Contains("Loaded screen 0", s.Do("key Escape"));
        // After returning, the track has played past 3 s, so it kept running rather than starting
        // over.
        Assert.Contains("AudioSource playing 3.05s", s.Do("wait 1", "show BGS"));
    }

    [Fact]
    public void RateAndMorePrintTheirStoreAddresses()
    {
        var s = new Session();
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.slime.maker", s.Do("press Rate"));
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Example+Studio", s.Do("press More"));
    }

    [Fact]
    public void SavedStagesAreUnlockedAlsoAfterARestart()
    {
        var s = new Session();
        Assert.Contains("Banner requested: Top", s.Do("press Play"));
        Assert.Contains("tk2dButton off", s.Show("frame1"));
        Assert.Contains("Black1: active", s.Show("Black1"));
        // A locked stage prints nothing when pressed.
        Assert.Equal("", s.Do("press frame1"));
        UnityEngine.PlayerPrefs.SetInt("Val1", 1);
        // Restart makes a new Player on the same prefs path, so the Val1 written above is read
        // back and unlocks only frame1.
        s = s.Restart();
        s.Do("press Play");
        Assert.Contains("tk2dButton on", s.Show("frame1"));
        Assert.Contains("No object named Black1", s.Show("Black1"));
        Assert.Contains("tk2dButton off", s.Show("frame2"));
        Assert.Contains("Black2: active", s.Show("Black2"));
    }

    [Fact]
    public void ArrowsStepTheStripBetweenItsEnds()
    {
        var s = new Session();
        s.Do("press Play");
        // ArrowR at the first page leaves the strip at 0.
        s.Do("press ArrowR");
        Assert.Contains("position (0, 0)", s.Show("moveparent"));
        // Each arrow moves the strip by 10, and the Activeness marker follows the page.
        s.Do("press ArrowL", "press ArrowL");
        Assert.Contains("position (-20, 0)", s.Show("moveparent"));
        Assert.Contains("Activeness2: active", s.Show("Activeness2"));
        Assert.Contains("Activeness0: inactive", s.Show("Activeness0"));
        // The strip stops at -30, so a fourth ArrowL changes nothing.
        s.Do("press ArrowL", "press ArrowL");
        Assert.Contains("position (-30, 0)", s.Show("moveparent"));
        Assert.Contains("Activeness3: active", s.Show("Activeness3"));
        s.Do("press ArrowR");
        Assert.Contains("position (-20, 0)", s.Show("moveparent"));
        Assert.Contains("Activeness3: inactive", s.Show("Activeness3"));
    }

    [Fact]
    public void StageButtonsGoThroughTheLoadingScreenAndEscapeGoesBack()
    {
        for (int stage = 1; stage < 5; stage++)
        {
            var s = new Session();
            // Each loop builds a new Session with a new temp prefs file, so only the save for the
            // stage before is present.
            if (stage > 1) UnityEngine.PlayerPrefs.SetInt("Val" + (stage - 1), 1);
            var printed = s.Do("press Play", "press " + (stage == 1 ? "stage1" : "frame" + (stage - 1)), "wait 0.1");
            // Each stage loads screen 7 first and then screen stage + 1; the "\r" is removed so
            // the match does not depend on line endings.
            Assert.Contains("Loaded screen 7 (LoadingScene)\nLoaded screen " + (stage + 1), printed.Replace("\r", ""));
        }
        Assert.Contains("Loaded screen 0", new Session().Do("press Play", "key Escape"));
        var again = new Session().Enter(1);
        Assert.Contains("Loaded screen 6", again.Do("press next1", "wait 0.1"));
        // Escape from screen 6 goes back to the main menu.
        Assert.Contains("Loaded screen 0 (MainMenu)", again.Do("key Escape"));
    }
}
