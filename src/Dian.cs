/*
 * A page indicator whose sibling index is its page. It switches on when HomeScene.index matches,
 * and when toggled on it sets that index and slides Content.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dian : MonoBehaviour
{
    public Transform Content;
    private Toggle toggle;
    private Vector3 oldPosition;
    int index;
    // Start is called before the first frame update
    void Start()
    {
        toggle = transform.GetComponent<Toggle>();
        oldPosition = Content.localPosition;
        index = transform.GetSiblingIndex();
    }

    // Update is called once per frame
    void Update()
    {
        if(HomeScene.index==index)
        {
            toggle.isOn = true;
        }
    }
    public void ToggleChange()
    {
        if(toggle.isOn)
        {
            HomeScene.index = index;
        }
        // The offset is measured from the position stored in Start, so repeated toggles don't add
        // up; for example, index 2 moves Content 3216 units left.
        float length=1608 * index;
        Content.localPosition= oldPosition - new Vector3(length, 0, 0);
    }
}
