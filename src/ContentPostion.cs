/*
 * Resets the local position to the parent's origin on Awake and on every re-enable.
 */
using UnityEngine;

public class ContentPostion : MonoBehaviour
{
    private void OnEnable()
    {
        transform.localPosition = new Vector3(0, 0, 0);
    }
    private void Awake()
    {
        transform.localPosition = new Vector3(0, 0, 0);
    }
}
