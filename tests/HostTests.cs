using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HostTests
{
    [Fact]
    public void TimerCountsDownOnceASecondIntoTimecheck()
    {
        Engine.Reset();
        var timer = new GameObject("Timer").AddComponent<Timer>();
        timer.timeLeft = 30;
        // At a sixtieth of a second per frame, 60 frames make one second; the count is still 30
        // then and drops on the 61st frame.
        for (int i = 0; i < 60; i++) Engine.Frame();
        Assert.Equal(30, timer.timeLeft);
        Engine.Frame();
        Assert.Equal(29, GameManager.Instance.timecheck);
        // 120 more frames are two more seconds, so both counts go from 29 to 27.
        for (int i = 0; i < 120; i++) Engine.Frame();
        Assert.Equal(27, timer.timeLeft);
        Assert.Equal(27, GameManager.Instance.timecheck);
    }

    [Fact]
    public void LoadingSceneLoadsTheScreenWhoseNumberIsSet()
    {
        Engine.Reset();
        SceneManager.buildList.Clear();
        for (int i = 0; i < 4; i++)
        {
            int n = i;
            SceneManager.buildList.Add(("Screen" + n, () => new GameObject("Built" + n)));
        }
        SceneManager.buildList.Add(("LoadingScene", () => new GameObject("LoadingScene").AddComponent<LoadingScene>()));
        LoadingScene.SceneNumber = 3;
        Application.LoadLevel("LoadingScene");
        // The first frame loads LoadingScene, index 4 as the fifth entry; the next frame loads
        // screen 3, the number set in SceneNumber.
        Engine.Frame();
        Assert.Equal(4, Application.loadedLevel);
        Engine.Frame();
        Assert.Equal(3, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("Built3"));
    }
}
