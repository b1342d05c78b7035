/*
 * Makes a piece draggable: pointer down makes it follow the cursor, and pointer up makes it glide
 * back to where it started. A trigger collider whose name equals this piece's name string hides
 * both objects. Once every child of child is inactive, the scene is saved as complete in
 * PlayerPrefs and the gamefinsh panel is shown.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ObjectMove : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    bool Isclick;
    private bool IsClickup;
    private Vector3 oldPostion;
    public string name;
    public Transform child;
    public GameObject gamefinsh;
    private SoundManger manger;
    private void Awake()
    {
        manger = GameObject.Find("SoundManger").GetComponent<SoundManger>();
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        Isclick = true;
        // Stored on each press, so the glide back always ends where this drag began.
        oldPostion = transform.position;
        manger.PlayClip1();
    }
    private void Update()
    {
        if(Isclick)
        {
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = new Vector3(pos.x, pos.y, 0);
        }
        if(IsClickup)
        {
            // Moves at most 3 world units per frame, not scaled by time, and the exact equality
            // check ends the glide once the piece reaches oldPostion.
            Vector3 pos = Vector3.MoveTowards(transform.position, oldPostion,3.0f);
            transform.position = pos;
            if (transform.position == oldPostion)
            {
                IsClickup = false;
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Isclick = false;
        IsClickup = true;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name.Equals(name))
        {
            manger.PlayClip2();
            collision.transform.gameObject.SetActive(false);
            this.gameObject.SetActive(false);
            transform.position = oldPostion;
            if (IsFinsh())
            {
                PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, 1);
               manger.PlayClip3();
                gamefinsh.SetActive(true);
            }
        }
    }
    public bool IsFinsh()
    {
        for (int i = 0; i < child.childCount; i++)
        {
            if(child.GetChild(i).gameObject.activeSelf)
            {
                return false;
            }
        }
        return true;
    }
}
