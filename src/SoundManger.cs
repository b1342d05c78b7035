/*
 * Keeps a single sound player alive across scene loads and plays one of three clips on request,
 * unless Ismute is set.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour
{
    public bool Ismute;
    public AudioClip clip1;
    public AudioClip clip2;
    public AudioClip clip3;
    public static SoundManger instance;

    private void Awake()
    {
        // The first instance survives scene loads. Later copies, such as one in a reloaded scene,
        // destroy themselves, so instance keeps pointing at the first.
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    public void PlayClip1()
    {
        if (!Ismute)
        {
            // PlayClipAtPoint creates a temporary audio source at the world origin for the clip.
            AudioSource.PlayClipAtPoint(clip1, Vector3.zero);

        }
    }
    public void PlayClip2()
    {
        if (!Ismute)
        {
            AudioSource.PlayClipAtPoint(clip2, Vector3.zero);
        }
    }
    public void PlayClip3()
    {
        if (!Ismute)
        {
           
            AudioSource.PlayClipAtPoint(clip3, Vector3.zero);
        }
    }
}
