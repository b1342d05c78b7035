// The host's part: loads Logo, runs frames at 30 a second and turns the player's typed commands
// into touches on the scenes that Scenes builds.
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Each frame advances game time by this, so 30 frames make one second.
    /// </summary>
    private const float FrameTime = 1f / 30;

    public static void Main(string[] args)
    {
        var quit = false;
        Application.quitting += () => quit = true;
        // Two arguments give width and height; otherwise 1920 by 1080.
        Start(args.Length == 2 ? int.Parse(args[0]) : 1920, args.Length == 2 ? int.Parse(args[1]) : 1080);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    public static void Start(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        Scenes.Register();
        SceneManager.LoadScene("Logo");
        // A zero-length frame applies the pending Logo load, since loads take effect only at a
        // frame's end; no game time passes.
        Engine.Frame(0);
    }

    public static void Do(string line)
    {
        // Dropping empty entries lets extra spaces pass; an empty line gives no words, so
        // FirstOrDefault yields null and the switch falls to default.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        try
        {
            switch (words.FirstOrDefault())
            {
                // Each case also checks the word count, so a wrong count falls through: with
                // Piece1 present, drag Piece1 200 reaches default as an unknown command.
                case "wait" when words.Length == 2:
                    Wait(Number(words[1]));
                    break;
                case "show" when words.Length == 1:
                    Show();
                    break;
                case "tap" when words.Length == 2 && target != null:
                    Tap(target);
                    break;
                case "drag" when words.Length == 4 && target != null:
                    Drag(target, Number(words[2]), Number(words[3]));
                    break;
                // Only a tap or drag with a name that Find misses lands here; tap alone has one
                // word and goes to default.
                case "tap" or "drag" when target == null && words.Length > 1:
                    Console.WriteLine("no active object " + words[1]);
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (FormatException)
        {
            Console.WriteLine("not a number in: " + line);
        }
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    private static void Wait(float seconds)
    {
        // Seconds round to whole frames: 0.1 gives 3 frames, 2.9 gives 87, and 0.01 gives none.
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
        {
            Engine.Frame(FrameTime);
        }
    }

    // A toggle in a group turns on, one alone flips; a button clicks. A touch is taken in a frame.
    private static void Tap(GameObject target)
    {
        var toggle = target.GetComponent<Toggle>();
        // The taps act in the frame's input step, after pending Starts and before Updates.
        Engine.Frame(FrameTime, () =>
        {
            if (toggle != null)
            {
                // A grouped toggle already on stays on, and since isOn reports only changes, its
                // listeners do not run.
                toggle.isOn = toggle.group != null || !toggle.isOn;
            }
            target.GetComponent<Button>()?.onClick.Invoke();
        });
    }

    private static void Drag(GameObject target, float x, float y)
    {
        var start = Input.mousePosition = target.transform.position;
        // Press in one frame, five frames moving the pointer a fifth of the way each, then release
        // in a further frame: seven frames in all.
        Engine.Frame(FrameTime, () => target.GetComponent<IPointerDownHandler>()?.OnPointerDown(new PointerEventData()));
        for (int i = 1; i <= 5; i++)
        {
            Input.mousePosition = new Vector3(start.x + (x - start.x) * i / 5, start.y + (y - start.y) * i / 5, 0);
            Engine.Frame(FrameTime);
        }
        Engine.Frame(FrameTime, () => target.GetComponent<IPointerUpHandler>()?.OnPointerUp(new PointerEventData()));
    }

    private static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            Show(root.transform, "  ");
        }
        foreach (var pref in PlayerPrefs.ints)
        {
            Console.WriteLine("  PlayerPrefs " + pref.Key + " = " + pref.Value);
        }
    }

    private static void Show(Transform transform, string indent)
    {
        if (!transform.gameObject.activeSelf)
        {
            return;
        }
        var line = indent + transform.name + " " + transform.position;
        var toggle = transform.GetComponent<Toggle>();
        var audio = transform.GetComponent<AudioSource>();
        // Extras appear only when they apply: on or off for a toggle, volume for an audio source,
        // and scale only when it is not one.
        line += toggle == null ? "" : toggle.isOn ? " on" : " off";
        line += audio == null ? "" : " volume " + audio.volume;
        line += transform.localScale == new Vector3(1, 1, 1) ? "" : " scale " + transform.localScale;
        Console.WriteLine(line);
        for (int i = 0; i < transform.childCount; i++)
        {
            Show(transform.GetChild(i), indent + "  ");
        }
    }
}
