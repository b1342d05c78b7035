// A plain stand-in for the Unity engine's player loop: the host that runs frames of the loaded
// scenes. Not the engine's code; the start and the tests call it.
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Engine
{
    private static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

    // Pending Starts, the player's input, Updates, then 2D triggers; a scene load takes effect
    // at the end.
    public static void Frame(float deltaTime, Action input = null)
    {
        Time.deltaTime = deltaTime;
        var live = GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
        foreach (var component in live.Where(c => !c.started))
        {
            component.started = true;
            component.Send("Start");
        }
        input?.Invoke();
        foreach (var component in live.Where(c => c.gameObject.activeInHierarchy))
        {
            component.Send("Update");
        }
        Triggers();
        SceneManager.Apply();
    }

    private static void Triggers()
    {
        var colliders = GameObject.all.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
        for (int i = 0; i < colliders.Count; i++)
        {
            for (int j = i + 1; j < colliders.Count; j++)
            {
                var a = colliders[i];
                var b = colliders[j];
                if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius)
                {
                    touching.Remove((a, b));
                }
                else if (touching.Add((a, b)))
                {
                    a.gameObject.SendMessage("OnTriggerEnter2D", b);
                    b.gameObject.SendMessage("OnTriggerEnter2D", a);
                }
            }
        }
    }
}
