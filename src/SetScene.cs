/*
 * Makes a button switch the car view by sending its own GameObject name to GameManager.SetDisplay,
 * so the button must be named DashBoard, BackSeat or Passenger.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetScene : MonoBehaviour
{
    Button button;

    GameManager gameManager;
    void Start()
    {
        button = GetComponent<Button>();

        button.onClick.AddListener(Scene);

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

  


    // Update is called once per frame
    void Update()
    {

    }

    void Scene()
    {
        Debug.Log(gameObject.name);
        gameManager.SetDisplay(gameObject.name);
    }
}
