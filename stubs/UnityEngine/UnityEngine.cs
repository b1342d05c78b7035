// A plain stand-in for the Unity engine, written from this project's callers: only the members
// they use, doing their work in memory and printing what a player would see or hear.
using System.Globalization;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }

    public static void Destroy(Object obj)
    {
        // Only a GameObject is accepted here and it leaves at once, without OnDisable or
        // OnDestroy; Unity also takes components and destroys at the end of the frame.
        var target = (GameObject)obj;
        GameObject.all.Remove(target);
        foreach (var child in target.transform.children.ToList())
        {
            Destroy(child.gameObject);
        }
    }

    public static void DontDestroyOnLoad(Object target)
    {
        ((GameObject)target).keep = true;
    }
}

public class GameObject : Object
{
    internal static readonly List<GameObject> all = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    internal bool active = true, keep, awoken, live;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        all.Add(this);
    }

    public Transform transform { get; }

    public bool activeSelf
    {
        get { return active; }
    }

    public bool activeInHierarchy
    {
        get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    public T AddComponent<T>() where T : Component, new()
    {
        // No Awake or OnEnable is sent here, unlike Unity, which calls them during AddComponent on
        // an active object; here they come only if the object is woken later.
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public void SendMessage(string methodName, object value)
    {
        // A message no component handles is ignored, where Unity's default logs an error for a
        // missing receiver.
        foreach (var component in components.ToList())
        {
            component.Send(methodName, value);
        }
    }

    public static GameObject Find(string name)
    {
        return all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public void SetActive(bool value)
    {
        active = value;
        if (transform.parent == null || transform.parent.gameObject.activeInHierarchy)
        {
            if (value)
            {
                Wake();
            }
            else
            {
                Sleep();
            }
        }
    }

    // Awake once, when first active outside a scene's building; OnEnable each time it wakes.
    internal void Wake()
    {
        if (live || SceneManager.building)
        {
            return;
        }
        live = true;
        foreach (var component in components.ToList())
        {
            if (!awoken)
            {
                component.Send("Awake");
            }
            component.Send("OnEnable");
        }
        awoken = true;
        foreach (var child in transform.children.ToList())
        {
            if (child.gameObject.active)
            {
                child.gameObject.Wake();
            }
        }
    }

    internal void Sleep()
    {
        if (!live)
        {
            return;
        }
        live = false;
        foreach (var component in components.ToList())
        {
            component.Send("OnDisable");
        }
        foreach (var child in transform.children.ToList())
        {
            child.gameObject.Sleep();
        }
    }
}

public class Component : Object
{
    internal bool started;

    public GameObject gameObject { get; internal set; }

    public Transform transform
    {
        get { return gameObject.transform; }
    }

    public override string name
    {
        get { return gameObject.name; }
        set { gameObject.name = value; }
    }

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    // A message goes by name to a public or private method, as the engine sends it.
    internal void Send(string message, params object[] args)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        GetType().GetMethod(message, flags)?.Invoke(this, args);
    }
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;
    public Vector3 localPosition;
    public Vector3 localScale = new Vector3(1, 1, 1);

    public Transform parent
    {
        get { return parentTransform; }
        set
        {
            // Changing the parent keeps localPosition, so the world position shifts; Unity's
            // parent setter keeps the world position instead.
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }

    public Vector3 position
    {
        // Parent rotation and scale are ignored: world position is the sum of local positions,
        // while Unity applies them.
        get { return parent == null ? localPosition : parent.position + localPosition; }
        set { localPosition = parent == null ? value : value - parent.position; }
    }

    public int childCount
    {
        get { return children.Count; }
    }

    public Transform GetChild(int index)
    {
        return children[index];
    }

    public int GetSiblingIndex()
    {
        return parent == null ? 0 : parent.children.IndexOf(this);
    }
}

public struct Vector3
{
    public float x, y, z;
    public static readonly Vector3 zero = new Vector3(0, 0, 0);

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    // Equal when closer than the engine's tolerance, so float round-off still compares equal.
    public static bool operator ==(Vector3 a, Vector3 b)
    {
        return Distance(a, b) < 1e-5f;
    }

    public static bool operator !=(Vector3 a, Vector3 b)
    {
        return !(a == b);
    }

    public static float Distance(Vector3 a, Vector3 b)
    {
        var d = a - b;
        return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var distance = Distance(current, target);
        if (distance <= maxDistanceDelta)
        {
            return target;
        }
        var d = target - current;
        var step = maxDistanceDelta / distance;
        return new Vector3(current.x + d.x * step, current.y + d.y * step, current.z + d.z * step);
    }

    public override bool Equals(object other)
    {
        return other is Vector3 v && this == v;
    }

    public override int GetHashCode()
    {
        return 0;
    }

    public override string ToString()
    {
        return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }
}

public static class Time
{
    public static float deltaTime;
}

public static class Input
{
    public static Vector3 mousePosition;
}

// Screen points are world points here.
public class Camera
{
    public static readonly Camera main = new Camera();

    public Vector3 ScreenToWorldPoint(Vector3 position)
    {
        return position;
    }
}

public static class Screen
{
    public static int width = 1920, height = 1080;
}

public enum RuntimePlatform
{
    Android, IPhonePlayer, WindowsPlayer, FlashPlayer, WindowsEditor, LinuxPlayer
}

public static class Application
{
    public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
    public static event Action quitting;

    public static void Quit()
    {
        Console.WriteLine("quit");
        quitting?.Invoke();
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

// Kept in memory only; the start lists the stored ints.
public static class PlayerPrefs
{
    public static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

    public static int GetInt(string key, int defaultValue)
    {
        return ints.TryGetValue(key, out var value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        ints[key] = value;
    }
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public float volume = 1;

    public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
    {
        Console.WriteLine("sound " + clip.name);
    }
}

// A circle in world units; two that start to overlap send OnTriggerEnter2D to both objects.
public class Collider2D : Component
{
    public float radius = 50;
}

// The phone's native ad service: it prints each request. There is no ad network here, so a
// rewardVideo request is answered "false" through the callback its last argument names.
public class AndroidJavaClass
{
    private readonly string className;

    public AndroidJavaClass(string className)
    {
        this.className = className;
    }

    public T CallStatic<T>(string methodName, params object[] args)
    {
        Console.WriteLine("native " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        if (args.Length > 1 && args[0].Equals("rewardVideo"))
        {
            var callback = ((string)args[args.Length - 1]).Split(',');
            GameObject.Find(callback[0])?.SendMessage(callback[1], "false");
        }
        return default(T);
    }
}
