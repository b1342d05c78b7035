/*
 * SceneBack sets the saved completion values for keys Scene1 through Scene24 to zero.
 */
using UnityEngine;

public class DataManger : MonoBehaviour
{
    private void Awake()
    {
    }
    public void SceneBack()
    {
        for (int i = 1; i <= 24; i++)
        {
            PlayerPrefs.SetInt("Scene" + i, 0);
        }
    }
}
