using UnityEngine;
using UnityEngine.SceneManagement;

public class Logo : MonoBehaviour
{
    public float timesum = 3;
    private float t = 0f;
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        t += Time.deltaTime;
        // Loads Home after timesum seconds in this scene, then resets t.
        if (t >= timesum)
        {
            t = 0;
           LoadHome();
        }
    }
    public void LoadHome()
    {
        SceneManager.LoadScene("Home");
    }
}
