/*
 * Checks the game in scene 1 by running frames through Program.Play. The tests then inspect the
 * scene list, object heights, the captured console output and the static time scale. Each test
 * starts from an empty high-score file, a time scale of 1 and a freshly built scene 1. It reaches
 * the wired objects through Program's static fields. At time scale 1 a frame is 0.05 s, so 20
 * frames make one scaled second.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests run one at a time because they all share the static scene, clock, console and touches.
/// </summary>
public class GameTests
{
    StringWriter output = new StringWriter();
    string prefs = "test.prefs";

    public GameTests()
    {
        // Deleting and reopening the file drops both the saved and the cached values, so no high
        // score carries over from another test.
        File.Delete(prefs);
        PlayerPrefs.Open(prefs);
        Console.SetOut(output);
        // LoadScene keeps the time scale, so a frozen or sped-up clock left by another test is
        // reset here.
        Time.timeScale = 1;
        SceneManager.builder = BuildScene;
        SceneManager.LoadScene(1);
    }

    static GameObject[] Find(params string[] names) => PlayerLoop.scene.Where(o => names.Contains(o.name)).ToArray();

    static GameObject Spawn(GameObject prefab, Transform point) => UnityEngine.Object.Instantiate(prefab, point);

    static float Height(GameObject obj) => obj.transform.position.y;

    /// <summary>
    /// Each pass hides tick and runs one frame. The tests count on that adding one point, as eating
    /// a cookie does, so Score(10) adds ten.
    /// </summary>
    static void Score(int points)
    {
        for (int i = 0; i < points; i++)
        {
            tick.SetActive(false);
            Play(1);
        }
    }

    // Frames of 5 scaled seconds, a wave each.
    static int SeenInFastWaves(string name)
    {
        // At scale 100 each 0.05 s frame covers 5 scaled seconds, and 340 frames cover 1700. The
        // result sums, frame by frame, how many objects with that name are in the scene.
        Time.timeScale = 100;
        int seen = 0;
        for (int i = 0; i < 340; i++)
        {
            Play(1);
            seen += Find(name).Length;
        }
        return seen;
    }

    [Fact]
    public void WavesComeEveryTwoAndAHalfSeconds()
    {
        // After one frame the first wave is in: one obstacle at each edge, one cookie on a cookie
        // row and one flying teddy on a teddy row.
        Play(1);
        Assert.Equal(4, Height(Find("topCane", "topLeg").Single()));
        Assert.Equal(-4, Height(Find("bottomCane", "bottomLeg", "teddy").Single()));
        Assert.Contains(Height(Find("cookie").Single()), new[] { -2f, 0, 2 });
        Assert.Contains(Height(Find("flyTeddy").Single()), new[] { 6f, 1, -5 });
        // 50 frames are 2.5 s and the first cookie is still alone; two more frames, at 2.6 s,
        // bring the second.
        Play(49);
        Assert.Single(Find("cookie"));
        Play(2);
        Assert.Equal(2, Find("cookie").Length);
        Assert.InRange(SeenInFastWaves("teddyDance"), 1, 60);
    }

    [Fact]
    public void AnAdShowsNowAndThen()
    {
        SeenInFastWaves("none");
        Assert.InRange(output.ToString().Split('\n').Count(line => line == "Advertisement.Show"), 1, 30);
    }

    [Fact]
    public void EachFingerLiftsTheFallingPiggy()
    {
        // Ten frames with one finger lift the piggy from 0 to 6. Five frames with two fingers and
        // then five with none end 6 higher, at 12.
        Play(10, 1);
        Assert.Equal(6, Height(piggy), 3);
        Play(5, 2);
        Play(5);
        Assert.Equal(12, Height(piggy), 3);
    }

    [Fact]
    public void HittingACaneEndsTheGame()
    {
        Score(10);
        // In Unity, Manager may update before scoreSystem.
        PlayerLoop.scene.Reverse();
        Spawn(manager.topCane, piggy.transform);
        Play(1);
        Assert.False(piggy.activeSelf);
        Assert.Contains("Handheld.Vibrate\nAudioSource.Play: snort", output.ToString());
        Play(1);
        Assert.Equal(0, Time.timeScale);
        Assert.True(gameOver.activeSelf);
    }

    [Fact]
    public void ACookieIsEatenAndScores()
    {
        GameObject cookie = Spawn(manager.cookie, piggy.transform);
        Play(1);
        Assert.DoesNotContain(cookie, PlayerLoop.scene);
        Assert.Contains("AudioSource.Play: crunch", output.ToString());
        Play(1);
        Assert.True(tick.activeSelf);
        Assert.Equal("Score: 1", GUI.drawn);
    }

    [Fact]
    public void SpeedRisesAtTenTwentyAndThirtyPoints()
    {
        // Nine points leave the scale at 1. The tenth point gives 1.5, the twentieth 2 and the
        // thirtieth 6.
        Score(9);
        Assert.Equal(1, Time.timeScale);
        Score(1);
        Assert.Equal(1.5f, Time.timeScale);
        Score(10);
        Assert.Equal(2, Time.timeScale);
        Score(10);
        Assert.Equal(6, Time.timeScale);
    }

    [Fact]
    public void TheHighScoreIsKeptForTheNextRunAndALowerScoreLeavesIt()
    {
        Score(3);
        // Reopening drops the cached values, so the 3 must have reached the file during the first
        // run.
        PlayerPrefs.Open(prefs);
        SceneManager.LoadScene(1);
        Score(1);
        Assert.Equal("Score: 1", GUI.drawn);
        Assert.Equal("HighScore: 3", highscore.text);
    }

    [Fact]
    public void AfterRetryOnlyADragResumesFrozenTime()
    {
        Spawn(manager.bottomLeg, piggy.transform);
        Play(2);
        buttons.retry();
        // The retried scene keeps time scale 0. A still finger neither restarts time nor lifts the
        // new piggy from 0; only the moving touch below does.
        Play(5, 1);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, Height(piggy));
        Play(1, 1, TouchPhase.Moved);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MoversScrollLeftUntilDestroyedAndStopInFrozenTime()
    {
        GameObject cane = Spawn(manager.topCane, manager.medium);
        GameObject teddy = Spawn(manager.teddy, manager.medium);
        // 20 frames at scale 1 are one scaled second. In that time the cane moves 8 units, from x
        // 20 to 12, and the teddy 10 units, to x 10. The frozen frames add nothing. Both are still
        // present after 179 moving frames (8.95 s) and gone after 181 (9.05 s).
        Play(20);
        Time.timeScale = 0;
        Play(10);
        Assert.Equal(12, cane.transform.position.x, 3);
        Assert.Equal(10, teddy.transform.position.x, 3);
        Time.timeScale = 1;
        Play(159);
        Assert.Contains(cane, PlayerLoop.scene);
        Assert.Contains(teddy, PlayerLoop.scene);
        Play(2);
        Assert.DoesNotContain(cane, PlayerLoop.scene);
        Assert.DoesNotContain(teddy, PlayerLoop.scene);
    }

    [Fact]
    public void FlyingTeddiesDriftBackIntoTheBand()
    {
        GameObject upper = Spawn(manager.flyTeddy, manager.upperTeddy);
        GameObject middle = Spawn(manager.flyTeddy, manager.lowerTeddy);
        GameObject lowest = Spawn(manager.flyTeddy, manager.lowestTeddy);
        // Half a second moves the outer teddies 0.5 toward the middle, from 6 to 5.5 and from -5
        // to -4.5. By 3.5 s they sit near 5 and -3, while the one at 1 stays put.
        Play(10);
        Assert.Equal(5.5f, Height(upper), 3);
        Assert.Equal(-4.5f, Height(lowest), 3);
        Play(60);
        Assert.InRange(Height(upper), 4.9f, 5);
        Assert.Equal(1, Height(middle));
        Assert.InRange(Height(lowest), -3, -2.9f);
    }

    [Fact]
    public void TheDancerIsGoneAfterOnePointThreeSeconds()
    {
        GameObject dancer = Spawn(manager.teddyDance, manager.dancer);
        // The dancer is still there after 25 frames (1.25 s) and gone after 28 (1.4 s).
        Play(25);
        Assert.Contains(dancer, PlayerLoop.scene);
        Play(3);
        Assert.DoesNotContain(dancer, PlayerLoop.scene);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndQuit()
    {
        buttons.menu();
        Assert.Equal(0, SceneManager.loaded);
        buttons.control();
        Assert.Equal(2, SceneManager.loaded);
        buttons.play();
        Assert.Equal(1, SceneManager.loaded);
        buttons.quit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ShareSendsTheSubjectAndLinkAsPlainText()
    {
        // Each bridge object logs its calls in order, so the printed intent shows the send action,
        // the plain-text type and the subject and text extras.
        buttons.share();
        Assert.Contains("startActivity: android.content.Intent setAction(android.content.Intent.ACTION_SEND) setType(text/plain)"
            + " putExtra(android.content.Intent.EXTRA_SUBJECT, Piggy Piggy: The Cookie Islands)"
            + " putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.piggy)", output.ToString());
    }
}
