using UnityEngine;

public class ShiPei : MonoBehaviour
{
    private void OnEnable()
    {
        // Scales against a 1920x1080 reference: at 960x540 both factors are 0.5, halving scale and
        // position.
        float suofangx = Screen.width / 1920f;
        float suofangy = Screen.height / 1080f;
        transform.localScale = new Vector3(suofangx, suofangy, 0);
        //新的位置
        float posx = transform.localPosition.x * (suofangx);
        float posy = transform.localPosition.y * (suofangy);
        transform.localPosition = new Vector3(posx, posy, 0);
    }
}
