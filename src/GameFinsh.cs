/*
 * Holds the level-end panel actions: return to Home, or load the next numbered scene. The
 * next-level button is hidden in Scene24, where NextScene does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameFinsh : MonoBehaviour
{
    public GameObject Show;
    private void Awake()
    {
    }
    private void OnEnable()
    {
        if(SceneManager.GetActiveScene().name.Equals("Scene24"))
        {
            Show.SetActive(false);
        }
    }
    public void ReturnHome()
    {
        SceneManager.LoadScene("Home");
    }
    public void NextScene()
    {
        string sceneName = SceneManager.GetActiveScene().name;
        if(!sceneName.Equals("Scene24"))
        {
            string endStr;
            // Names longer than six characters end in two digits, so "Scene12" gives 12 and loads
            // Scene13, while "Scene9" gives 9 and loads Scene10.
            if (sceneName.Length > 6)
            {
                endStr = sceneName.Substring(sceneName.Length - 2, 2);
            }
            else
            {
                endStr = sceneName.Substring(sceneName.Length - 1, 1);
            }
            int endint = int.Parse(endStr) + 1;
            SceneManager.LoadScene("Scene" + endint);
        }
        
       
    }
}
