/*
 * Lets the player drag this item with the left mouse button and throw it on release. It returns
 * the item to the spawn point when it leaves the set borders. Every instance checks the click
 * itself and selects itself only when the collider under the cursor is its own. Update records the
 * cursor and the throw velocity, while FixedUpdate moves the held body.
 */
using UnityEngine;

public class ObjectBehaviour : MonoBehaviour
{
    public float value;
    public GameObject SpawnPoint;
    [SerializeField]
    float BorderBoundTop;
    [SerializeField]
    float BorderBoundRight;
    [SerializeField]
    float BorderBoundBottom;
    [SerializeField]
    float BorderBoundLeft;

    private Rigidbody2D selectedObject;
    Vector3 offset;
    [SerializeField]
    float MaxSpeed = 5;
    Vector3 mousePosition;
    Vector2 mouseForce;
    Vector3 lastPosition;



    void Start()
    {
        SpawnPoint = GameObject.Find("SpawnPoint");
    }

    // Update is called once per frame
    void Update()
    {

        // The bounds are world coordinates set in the Inspector. An item past any edge jumps to
        // the object named "SpawnPoint".
        if (transform.position.y > BorderBoundTop || transform.position.y < BorderBoundBottom || transform.position.x > BorderBoundRight || transform.position.x < BorderBoundLeft)
            transform.position = SpawnPoint.transform.position;


       
        mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (selectedObject)
        {
            // Measured in world units per second and capped at MaxSpeed: moving 0.2 units in 0.02
            // s gives 10, which is clamped to 5.
            mouseForce = (mousePosition - lastPosition) / Time.deltaTime;
            mouseForce = Vector2.ClampMagnitude(mouseForce, MaxSpeed);
            lastPosition = mousePosition;
        }
        if (Input.GetMouseButtonDown(0))
        {
            Collider2D targetObject = Physics2D.OverlapPoint(mousePosition);
            if (targetObject && targetObject.gameObject == gameObject)
            {
                selectedObject = targetObject.transform.gameObject.GetComponent<Rigidbody2D>();
                offset = selectedObject.transform.position - mousePosition;
            }
        }
        if (Input.GetMouseButtonUp(0) && selectedObject)
        {
            // Clearing the velocity first makes the throw depend only on the last drag movement.
            selectedObject.velocity = Vector2.zero;
            selectedObject.AddForce(mouseForce, ForceMode2D.Impulse);
            selectedObject = null;
        }



    }


    void FixedUpdate()
    {
        if (selectedObject)
        {
            selectedObject.MovePosition((Vector2)mousePosition + (Vector2)offset);
        }
    }


}
