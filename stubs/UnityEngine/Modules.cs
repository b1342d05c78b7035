// A plain stand-in for the Unity engine's scene, UI, event and pointer modules, written from this
// project's callers.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects()
        {
            // Objects kept by DontDestroyOnLoad are listed among the roots here, while Unity keeps
            // them in a scene of their own.
            return GameObject.all.Where(o => o.transform.parent == null).ToArray();
        }
    }

    // Scenes are registered by name as code that builds them, in place of the engine's scene files.
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static string active = "", pending;
        internal static bool building;

        public static void Register(string sceneName, Action build)
        {
            scenes[sceneName] = build;
        }

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        // The old scene's objects go, but for those kept; the new one is built, then woken.
        internal static void Apply()
        {
            if (pending == null)
            {
                return;
            }
            active = pending;
            pending = null;
            GameObject.all.RemoveAll(o => !o.keep);
            Console.WriteLine("scene " + active);
            building = true;
            scenes[active]();
            building = false;
            foreach (var root in GetActiveScene().GetRootGameObjects())
            {
                if (root.active)
                {
                    root.Wake();
                }
            }
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<Action> calls = new List<Action>();

        public void AddListener(Action call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            foreach (var call in calls)
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Button : Component
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }

    public class ToggleGroup : Component
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
    }

    public class Toggle : Component
    {
        private bool on;
        private ToggleGroup joined;
        public readonly UnityEvent onValueChanged = new UnityEvent();

        public ToggleGroup group
        {
            get { return joined; }
            set
            {
                joined = value;
                // A null group throws here and a new group leaves the toggle in its old group's
                // list; Unity's setter handles both.
                value.toggles.Add(this);
            }
        }

        // Turning on one toggle of a group first turns the others off, each reporting.
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                {
                    return;
                }
                if (value && group != null)
                {
                    foreach (var other in group.toggles.Where(t => t != this))
                    {
                        other.isOn = false;
                    }
                }
                on = value;
                onValueChanged.Invoke();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
