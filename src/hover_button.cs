/*
 * Swaps to the high sprite while the mouse is over this object's collider and back to the low
 * sprite when it leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class hover_button : MonoBehaviour
{
    [SerializeField] private Sprite LowSprite;
    [SerializeField] private Sprite HighSpright;
    private void OnMouseOver()
    {
        transform.GetComponent<SpriteRenderer>().sprite= HighSpright;
    }
    private void OnMouseExit()
    {
        transform.GetComponent<SpriteRenderer>().sprite = LowSprite;
    }
}
