/*
 * Drives the home menu: it opens and closes the settings, exit and about panels, pages the level
 * carousel, and maps the sound toggle to the mute flag on the SoundManger object found by name.
 * The static index is the current page and is shared with the Dian indicators, which follow it
 * every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HomeScene : MonoBehaviour
{
    public GameObject Setbj;
    public GameObject Exitbj;
    public GameObject guanyubj;
    /// <summary>
    /// Static, so the page number outlives this object and persists across scene loads; it stays
    /// between 0 and 11, which gives twelve pages.
    /// </summary>
    public static int index;
    public Transform content;
    public Toggle soundOn;
    public Toggle soundOff;
    private SoundManger manger;
    void Awake()
    {
        manger = GameObject.Find("SoundManger").GetComponent<SoundManger>();
    }
    public void ShowSetbj()
    {
        if(!Setbj.activeSelf)
        {
            Setbj.SetActive(true);
        }
    }
    public void CloseSetbj()
    {
        if (Setbj.activeSelf)
        {
            Setbj.SetActive(false);
        }
    }
    public void ShowExitbj()
    {
        if (!Exitbj.activeSelf)
        {
            Exitbj.SetActive(true);
        }
    }
    public void CloseExitbj()
    {
        if (Exitbj.activeSelf)
        {
            Exitbj.SetActive(false);
        }
    }
    public void ExitGame()
    {
        Application.Quit();
    }
    public void ValueChange()
    {
        
    }
    /// <summary>
    /// Each page is 1608 units wide, the same offset Dian uses, and a move past page 11 or below 0
    /// is ignored.
    /// </summary>
    public void MoveRight()
    {
        if(index<11)
        {
            content.localPosition = content.localPosition - new Vector3(1608, 0, 0);
            index++;
        }
    }
    public void MoveLeft()
    {
        if(index>0)
        {
            content.localPosition = content.localPosition + new Vector3(1608, 0, 0);
            index--;
        }
    }
    public void Sound()
    {
        if(soundOn.isOn)
        {
            manger.Ismute = false;
            return;
        }
        manger.Ismute = true;
    }

    public void ShowGuanyu()
    {
        guanyubj.SetActive(true);
    }
    public void CloseGuanyu()
    {
        guanyubj.SetActive(false);
    }
}
