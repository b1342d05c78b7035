/*
 * Runs a level. On enable it sets the music volume from the mute setting and shows imgmask if
 * PlayerPrefs already marks this scene complete. Each frame it checks whether every child of child
 * is inactive, and once they are it saves completion and shows Game. FuWei requests a rewarded
 * video, then clears the saved value and reloads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene1and2 : MonoBehaviour
{
    public Transform child;
    public GameObject Game;
    /// <summary>
    /// Once this is cleared the scan stops and isfinsh stays true, so completion is saved and Game
    /// is set active on every later frame.
    /// </summary>
    private bool Isfis = true;
    private bool isfinsh;
    private SoundManger manger;

    public GameObject imgmask;
    public AudioSource audiosound;
    public GameObject Fu;
    private void Awake()
    {
        manger = GameObject.Find("SoundManger").GetComponent<SoundManger>();
    }
    private void OnEnable()
    {
        if (manger.Ismute)
        {
            audiosound.volume = 0;
        }
        else
        {
            audiosound.volume = 1;
        }
        if (IsFinshScene())
        {
            imgmask.SetActive(true);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        IsFinsh();
        if(isfinsh)
        {
            Isfis = false;
            Game.SetActive(true);
        }
    }
    public void IsFinsh()
    {
        if(Isfis)
        {
            // With no children the loop never runs and isfinsh keeps its previous value, which is
            // false at start.
            for (int i = 0; i < child.childCount; i++)
            {
                if (child.GetChild(i).gameObject.activeSelf)
                {
                    isfinsh = false;
                    break;
                }
                else
                {
                    isfinsh = true;
                }
            }
        }
        if(isfinsh)
        {
            PlayerPrefs.SetInt(SceneManager.GetActiveScene().name,1);
        }
        
    }
    public void ReturnHome()
    {
        SceneManager.LoadScene("Home");
    }

    public void FuWei()
    {
        CallJavaManager.Instance.ShowVideo();
        // The flag is read right after the request, so it reflects a callback received earlier.
        // Both branches clear the saved value and reload; only this branch also resets the flag.
        if(CallJavaManager.IsFinsh)
        {
            imgmask.SetActive(false);
            PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, 0);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            CallJavaManager.IsFinsh = false;
        }
        else
        {
            imgmask.SetActive(false);
            PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, 0);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
   public bool IsFinshScene()
    {
        int result=PlayerPrefs.GetInt(SceneManager.GetActiveScene().name, 0);
        if(result==0)
        {
            return false;
        }
        return true;
    }
}
