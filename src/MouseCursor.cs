/*
 * Hides the system pointer and moves this UI image to the mouse every frame, showing handclosed
 * while the left button is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class MouseCursor : MonoBehaviour
{
    Image rend;

    public Sprite handopen;
    public Sprite handclosed;
    void Start()
    {
        Cursor.visible = false;
        rend = GetComponent<Image>();
    }



    // Update is called once per frame
    void Update()
    {

        Vector2 curPosition = Input.mousePosition;

        transform.position = curPosition;

        // Press and release each last only one frame, so the sprite stays as it is until the
        // opposite event.
        if (Input.GetMouseButtonDown(0))
        {
            rend.sprite = handclosed;
        }

        else if (Input.GetMouseButtonUp(0))
        {
            rend.sprite = handopen;
        }
    }
}
