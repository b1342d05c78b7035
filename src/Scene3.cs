/*
 * Resets a scene's saved finished state and shows an overlay for finished scenes. PlayerPrefs
 * stores one int per scene, keyed by the active scene's name, where 0 means not finished. OnEnable
 * reads that value through IsFinshScene to show imgmask. FuWei requests a video, clears the value
 * and reloads the scene, so the overlay stays hidden after the reload.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Scene3 : MonoBehaviour
{
    public GameObject imgmask;

    private void Awake()
    {
       
    }
    public void ReturnHome()
    {
        SceneManager.LoadScene("Home");
    }
    /// <summary>
    /// ShowVideo is requested before IsFinsh is checked. Both branches hide the mask, store 0 and
    /// reload, and only the IsFinsh branch also clears that flag.
    /// </summary>
    public void FuWei()
    {
        CallJavaManager.Instance.ShowVideo();
        if (CallJavaManager.IsFinsh)
        {

           imgmask.SetActive(false);
            // Storing 0 makes IsFinshScene return false once the reloaded scene enables this
            // component.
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
    private void OnEnable()
    {
        if (IsFinshScene())
        {
            imgmask.SetActive(true);
        }
    }
    public bool IsFinshScene()
    { 
        // A missing key reads as the default 0, so a scene counts as finished only if a nonzero
        // value was stored.
        if (PlayerPrefs.GetInt(SceneManager.GetActiveScene().name, 0) == 0)
        {
            return false;
        }
        else
        {
            return true;
        }

    }
}
