/*
 * Each time it is enabled, sets two toggles to match the persistent sound manager's mute flag,
 * then asks CallJavaManager for an interstitial.
 */
using UnityEngine.UI;
using UnityEngine;

public class Setimage : MonoBehaviour
{
    SoundManger manger;
    public Toggle soundon;
    public Toggle soundoff;

    private void Awake()
    {
        // Looked up by object name in Awake so manger is set before OnEnable reads it.
        manger = GameObject.Find("SoundManger").GetComponent<SoundManger>();
    }
    private void OnEnable()
    {

        if (manger.Ismute)
        {
            soundoff.isOn = true;
            soundon.isOn = false;
        }
        else
        {
            soundoff.isOn = false;
            soundon.isOn = true;
        }
        CallJavaManager.Instance.InterStitial();
    }
}
