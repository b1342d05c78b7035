// The game's scenes, built in code as the engine's scene files would lay them out: objects named,
// scripts added, their fields set, buttons and toggles wired. Art is left blank.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Builders are stored, not run; each runs when its scene is loaded, and Scene1 to Scene24 all
    /// use Level.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("Logo", Logo);
        SceneManager.Register("Home", Home);
        for (int n = 1; n <= 24; n++)
        {
            // Copying n gives each closure its own number; a for loop shares one variable, so
            // capturing n would make every level see 25.
            var level = n;
            SceneManager.Register("Scene" + n, () => Level(level));
        }
    }

    private static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var made = new GameObject(name);
        // The parent is set before localPosition, so x and y are relative to it; with no parent
        // they are world coordinates.
        made.transform.parent = parent?.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        return made;
    }

    private static void Click(GameObject button, Action action)
    {
        button.AddComponent<Button>().onClick.AddListener(action);
    }

    private static Toggle Switch(GameObject made, ToggleGroup group, bool on, Action change)
    {
        var toggle = made.AddComponent<Toggle>();
        // isOn is set before the group is joined and the listener added, so the starting value
        // turns no other toggle off and reports to no one.
        toggle.isOn = on;
        toggle.group = group;
        toggle.onValueChanged.AddListener(change);
        return toggle;
    }

    private static void Logo()
    {
        var sound = Make("SoundManger").AddComponent<SoundManger>();
        sound.clip1 = new AudioClip { name = "pick" };
        sound.clip2 = new AudioClip { name = "match" };
        sound.clip3 = new AudioClip { name = "win" };
        Make("CallJavaManager").AddComponent<CallJavaManager>();
        Make("Logo").AddComponent<Logo>();
    }

    private static void Home()
    {
        var home = Make("HomeScene").AddComponent<HomeScene>();
        var content = Make("Content");
        content.AddComponent<ContentPostion>();
        home.content = content.transform;
        for (int n = 1; n <= 24; n++)
        {
            // Level n sits at 804(n-1)-402 along Content: Level1 at -402, Level2 at 402, so each
            // 1608-wide page holds two levels.
            var level = Make("Level" + n, content, 804 * (n - 1) - 402, 0);
            Click(level, level.AddComponent<SceneManger>().ChangeScene);
        }
        var dots = Make("Dots", null, 0, -450);
        // The twelve dots, one per page, share a group with Dot1 on; turning one on turns the rest
        // off.
        var pages = dots.AddComponent<ToggleGroup>();
        for (int n = 1; n <= 12; n++)
        {
            var dot = Make("Dot" + n, dots, 60 * n - 390, 0);
            var dian = dot.AddComponent<Dian>();
            dian.Content = content.transform;
            Switch(dot, pages, n == 1, dian.ToggleChange);
        }
        Click(Make("Left", null, -900, 0), home.MoveLeft);
        Click(Make("Right", null, 900, 0), home.MoveRight);
        Click(Make("Set", null, 700, 450), home.ShowSetbj);
        Click(Make("Exit", null, 800, 450), home.ShowExitbj);
        Click(Make("About", null, 900, 450), home.ShowGuanyu);

        home.Setbj = Make("Setbj");
        var setimage = home.Setbj.AddComponent<Setimage>();
        var sound = home.Setbj.AddComponent<ToggleGroup>();
        // Turning SoundOff on first turns SoundOn off, so Sound runs and then ValueChange; turning
        // SoundOn back on runs them the other way round.
        home.soundOn = setimage.soundon = Switch(Make("SoundOn", home.Setbj, -200, 0), sound, true, home.Sound);
        home.soundOff = setimage.soundoff = Switch(Make("SoundOff", home.Setbj, 200, 0), sound, false, home.ValueChange);
        var resetAll = Make("ResetAll", home.Setbj, 0, -200);
        Click(resetAll, resetAll.AddComponent<DataManger>().SceneBack);
        Click(Make("CloseSet", home.Setbj, 400, 300), home.CloseSetbj);
        // Objects are never woken while a scene builds, so hiding a panel here sends no OnDisable,
        // and Apply later skips inactive roots.
        home.Setbj.SetActive(false);

        home.Exitbj = Make("Exitbj");
        Click(Make("Yes", home.Exitbj, -200, 0), home.ExitGame);
        Click(Make("No", home.Exitbj, 200, 0), home.CloseExitbj);
        home.Exitbj.SetActive(false);

        home.guanyubj = Make("Guanyu");
        home.guanyubj.AddComponent<Guanyu1>();
        Click(Make("CloseAbout", home.guanyubj, 400, 300), home.CloseGuanyu);
        home.guanyubj.SetActive(false);

        Make("Title", null, 400, 300).AddComponent<ShiPei>();
    }

    // Two pieces above their two slots; the level's controller is Scene1and2 in Scene1 and
    // Scene2, Scene3 in the others.
    private static void Level(int n)
    {
        // The finish panel is built hidden; Next is also its Show object, which the tests find
        // missing after Scene24.
        var finish = Make("GameFinsh");
        var panel = finish.AddComponent<GameFinsh>();
        panel.Show = Make("Next", finish, 200, 0);
        Click(panel.Show, panel.NextScene);
        Click(Make("Home", finish, -200, 0), panel.ReturnHome);
        finish.SetActive(false);

        var pieces = Make("Pieces");
        for (int k = 1; k <= 2; k++)
        {
            // Piece k starts at (200k, 400) and its slot at (200k, 200): 200 apart, more than two
            // radii of 50, so they touch only once dragged.
            var piece = Make("Piece" + k, pieces, 200 * k, 400);
            var move = piece.AddComponent<ObjectMove>();
            move.name = "Slot" + k;
            move.child = pieces.transform;
            move.gamefinsh = finish;
            piece.AddComponent<Collider2D>();
            Make("Slot" + k, null, 200 * k, 200).AddComponent<Collider2D>();
        }

        var mask = Make("Mask");
        var controller = Make("Level");
        Action reset, back;
        if (n <= 2)
        {
            var scene = controller.AddComponent<Scene1and2>();
            scene.child = pieces.transform;
            scene.Game = finish;
            scene.imgmask = mask;
            // Only this branch makes a Music source, so levels past 2 have no Music object.
            scene.audiosound = Make("Music").AddComponent<AudioSource>();
            reset = scene.FuWei;
            back = scene.ReturnHome;
        }
        else
        {
            var scene = controller.AddComponent<Scene3>();
            scene.imgmask = mask;
            reset = scene.FuWei;
            back = scene.ReturnHome;
        }
        // Reset sits inside the hidden Mask and can be tapped only once the mask is shown; Back
        // stays a root and is always reachable.
        Click(Make("Reset", mask), reset);
        mask.SetActive(false);
        Click(Make("Back", null, -900, 450), back);
    }
}
