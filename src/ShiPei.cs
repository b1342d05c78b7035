using UnityEngine;

public class ShiPei : MonoBehaviour
{
    private Vector3 weizhi;
    private void Awake()
    {
        weizhi = transform.localPosition;
    }
    private void OnEnable()
    {
        // Scales against a 1920x1080 reference: at 960x540 both factors are 0.5, halving scale and
        // the layout position kept at Awake, so enabling again does not compound.
        float suofangx = Screen.width / 1920f;
        float suofangy = Screen.height / 1080f;
        transform.localScale = new Vector3(suofangx, suofangy, 0);
        //新的位置
        float posx = weizhi.x * (suofangx);
        float posy = weizhi.y * (suofangy);
        transform.localPosition = new Vector3(posx, posy, 0);
    }
}
