/*
 * Loads a numbered scene chosen by this object's position among its siblings.
 */
using UnityEngine.SceneManagement;

using UnityEngine;

public class SceneManger : MonoBehaviour
{
    public void ChangeScene()
    {
       // Index is zero-based, so sibling 0 loads Scene1 and sibling 23 loads Scene24.
       int id= this.transform.GetSiblingIndex()+1;
        if (id <= 24)
        {
            SceneManager.LoadScene("Scene" + id);
        }
        
    }
}
