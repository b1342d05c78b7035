/*
 * Shows the native banner while this object is enabled and closes it when the object is disabled.
 */
using UnityEngine;

public class Guanyu1 : MonoBehaviour
{
    private void OnDisable()
    {
        CallJavaManager.Instance.CloseBanner();
    }
    private void OnEnable()
    {
        CallJavaManager.Instance.ShowBanner();
    }
}
