/*
 * Drives the game through Game.Start and Game.Do as typed commands would, reading printed scenes,
 * sounds and native calls from captured console output and checking objects, toggles and
 * PlayerPrefs directly. The constructor puts static state back and restarts at Logo before every
 * test, so each begins with a fresh scene load; most tests then wait 3.5 seconds to reach Home.
 * Finish plays a level through by dragging both pieces onto their slots.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the start's scenes from Logo, as typed commands would.
public class GameTests
{
    public GameTests()
    {
        // HomeScene.index outlives scene changes, as the page test shows, so it, the stored levels
        // and a sound manager's mute flag from an earlier test are reset.
        HomeScene.index = 0;
        PlayerPrefs.ints.Clear();
        if (SoundManger.instance != null)
        {
            SoundManger.instance.Ismute = false;
        }
        Game.Start(1920, 1080);
    }

    private static string Play(params string[] commands)
    {
        // Output is redirected per call, so each result holds only what these commands printed.
        var output = new StringWriter();
        Console.SetOut(output);
        foreach (var command in commands)
        {
            Game.Do(command);
        }
        return output.ToString();
    }

    private static string Finish(int level)
    {
        // The drag ends are the slots' positions; the extra 0.1 s, three frames, lets the finish
        // take effect.
        return Play("tap Level" + level, "drag Piece1 200 200", "drag Piece2 400 200", "wait 0.1");
    }

    private static string Scene()
    {
        return SceneManager.GetActiveScene().name;
    }

    private static Toggle Switch(string name)
    {
        return GameObject.Find(name).GetComponent<Toggle>();
    }

    [Fact]
    public void EachPlatformCheckHoldsOnlyOnItsOwnPlatform()
    {
        var checks = new Dictionary<RuntimePlatform, Func<bool>>
        {
            [RuntimePlatform.Android] = PlatformChecker.IsAndroid,
            [RuntimePlatform.IPhonePlayer] = PlatformChecker.IsIOS,
            [RuntimePlatform.WindowsPlayer] = PlatformChecker.IsWindows,
            [RuntimePlatform.FlashPlayer] = PlatformChecker.isFlash,
            [RuntimePlatform.WindowsEditor] = PlatformChecker.IsWindowsEditor,
        };
        // LinuxPlayer matches none of the checks, so for it every check must be false; each other
        // platform must pass its own check only.
        foreach (var platform in checks.Keys.Append(RuntimePlatform.LinuxPlayer))
        {
            Application.platform = platform;
            foreach (var check in checks)
            {
                Assert.Equal(check.Key == platform, check.Value());
            }
        }
        Application.platform = RuntimePlatform.LinuxPlayer;
    }

    [Fact]
    public void OnlyARewardReplyOfTrueSetsIsFinsh()
    {
        CallJavaManager.Instance.CallbackVideo("true");
        Assert.True(CallJavaManager.IsFinsh);
        CallJavaManager.Instance.ShowVideo();
        Assert.False(CallJavaManager.IsFinsh);
    }

    [Fact]
    public void LogoGivesWayToHomeAfterThreeSeconds()
    {
        // 2.9 s is 87 frames and 0.2 s six more, so Home loads between frames 88 and 93 after
        // Logo's.
        Assert.DoesNotContain("scene Home", Play("wait 2.9"));
        Assert.Contains("scene Home", Play("wait 0.2"));
    }

    [Fact]
    public void HomePanelsOpenAndClose()
    {
        Play("wait 3.5", "tap Set");
        Assert.NotNull(GameObject.Find("Setbj"));
        Play("tap CloseSet", "tap Exit");
        Assert.Null(GameObject.Find("Setbj"));
        Assert.NotNull(GameObject.Find("Exitbj"));
        Play("tap No");
        Assert.Null(GameObject.Find("Exitbj"));
        Assert.Contains("SendEventToNative(banner,", Play("tap About"));
        Assert.NotNull(GameObject.Find("Guanyu"));
        Assert.Contains("SendEventToNative(closeBanner,", Play("tap CloseAbout"));
        Assert.Null(GameObject.Find("Guanyu"));
        // Yes prints quit through Application.Quit; nothing in the tests subscribes to quitting,
        // so play goes on.
        Assert.Contains("quit", Play("tap Exit", "tap Yes"));
    }

    [Fact]
    public void ArrowsAndDotsTurnPagesThatHomeKeeps()
    {
        void AssertPage(int page)
        {
            // Each page moves Content 1608 left, two levels of 804; page 0 is x 0, so Left on the
            // first page stays there.
            Assert.Equal(-1608 * page, GameObject.Find("Content").transform.localPosition.x);
            // Exactly one dot is on, and it is the page's: Dot1 for page 0.
            Assert.Equal(page + 1, Assert.Single(Enumerable.Range(1, 12), n => Switch("Dot" + n).isOn));
        }
        Play("wait 3.5", "tap Left");
        AssertPage(0);
        Play("tap Right", "tap Right");
        AssertPage(2);
        Play("tap Dot12", "tap Right");
        AssertPage(11);
        // Home reopens on page 10, where it was left, not the first; the wait lets Home's scripts
        // start.
        Play("tap Left", "tap Level1", "tap Back", "wait 0.1");
        AssertPage(10);
    }

    [Fact]
    public void LevelButtonsOpenTheirScenes()
    {
        Play("wait 3.5", "tap Level7");
        Assert.Equal("Scene7", Scene());
        Play("tap Back", "tap Level24");
        Assert.Equal("Scene24", Scene());
    }

    [Fact]
    public void SoundOffMutesUntilSoundOn()
    {
        Assert.Contains("SendEventToNative(interstitial,", Play("wait 3.5", "tap Set"));
        Play("tap SoundOff", "tap CloseSet", "tap Level1");
        Assert.Equal(0, GameObject.Find("Music").GetComponent<AudioSource>().volume);
        Assert.DoesNotContain("sound", Play("drag Piece1 200 200"));
        Play("tap Back", "tap Set");
        // Home rebuilds SoundOn as on, so SoundOff on here shows the saved choice restored.
        Assert.True(Switch("SoundOff").isOn);
        Assert.False(Switch("SoundOn").isOn);
        Play("tap SoundOn", "tap CloseSet", "tap Level1");
        Assert.Equal(1, GameObject.Find("Music").GetComponent<AudioSource>().volume);
        Assert.Contains("sound match", Play("drag Piece1 200 200"));
    }

    [Fact]
    public void APieceMatchesOnlyItsOwnSlot()
    {
        Play("wait 3.5", "tap Level3");
        var piece = GameObject.Find("Piece1");
        // Slot2 is at (400, 200), so Piece1 overlaps it but must not match; after 4 s it is back
        // at its start.
        Assert.DoesNotContain("sound match", Play("drag Piece1 400 200", "wait 4"));
        Assert.Equal(new Vector3(200, 400, 0), piece.transform.position);
        Assert.Contains("sound match", Play("drag Piece1 200 200"));
        Assert.False(piece.activeSelf);
        Assert.Null(GameObject.Find("Slot1"));
    }

    [Fact]
    public void TheLastPairFinishesTheLevel()
    {
        void AssertFinishes(int level)
        {
            // One pair alone gives no win; the second pair plus three frames does, and stores the
            // level's key as 1.
            Assert.DoesNotContain("sound win", Play("tap Level" + level, "drag Piece1 200 200"));
            Assert.Contains("sound win", Play("drag Piece2 400 200", "wait 0.1"));
            Assert.NotNull(GameObject.Find("GameFinsh"));
            Assert.Equal(1, PlayerPrefs.GetInt("Scene" + level, 0));
        }
        Play("wait 3.5");
        AssertFinishes(3);
        Play("tap Home");
        AssertFinishes(1);
        // Scene1and2 polls: while Scene1 is finished it keeps its key at 1.
        PlayerPrefs.SetInt("Scene1", 0);
        Play("wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Scene1", 0));
    }

    [Fact]
    public void NextOpensTheFollowingLevelButNotAfterTheLast()
    {
        Play("wait 3.5");
        Finish(9);
        Play("tap Next");
        Assert.Equal("Scene10", Scene());
        Play("tap Back");
        Finish(12);
        Play("tap Next");
        Assert.Equal("Scene13", Scene());
        Play("tap Back");
        Finish(24);
        // After the last level the Next object is hidden, so Find misses it.
        Assert.Null(GameObject.Find("Next"));
        Play("tap Home");
        Assert.Equal("Home", Scene());
    }

    [Fact]
    public void ResetReopensAFinishedLevelAfterARewardRequest()
    {
        Play("wait 3.5");
        // Level 4 uses Scene3's controller and level 2 Scene1and2's, so both Reset paths are run.
        foreach (var level in new[] { 4, 2 })
        {
            Finish(level);
            Play("tap Home", "tap Level" + level);
            Assert.NotNull(GameObject.Find("Mask"));
            Assert.Contains("SendEventToNative(rewardVideo,", Play("tap Reset", "wait 0.1"));
            // The default of 1 makes a missing key fail, so the key must be stored as 0.
            Assert.Equal(0, PlayerPrefs.GetInt("Scene" + level, 1));
            Assert.Equal("Scene" + level, Scene());
            Assert.Null(GameObject.Find("Mask"));
            Play("tap Back");
        }
    }

    [Fact]
    public void ResetAllClearsEveryLevel()
    {
        for (int n = 1; n <= 24; n++)
        {
            PlayerPrefs.SetInt("Scene" + n, 1);
        }
        Play("wait 3.5", "tap Set", "tap ResetAll");
        Assert.All(Enumerable.Range(1, 24), n => Assert.Equal(0, PlayerPrefs.GetInt("Scene" + n, 1)));
    }

    [Fact]
    public void TheTitleFitsAHalfSizeScreen()
    {
        Game.Start(960, 540);
        Play("wait 3.5");
        var title = GameObject.Find("Title").transform;
        Assert.Equal(new Vector3(0.5f, 0.5f, 0), title.localScale);
        Assert.Equal(new Vector3(200, 150, 0), title.localPosition);
        title.gameObject.SetActive(false);
        // Showing it again sends OnEnable but not Awake; the position must still be (200, 150),
        // not halved twice.
        title.gameObject.SetActive(true);
        Assert.Equal(new Vector3(200, 150, 0), title.localPosition);
    }
}
