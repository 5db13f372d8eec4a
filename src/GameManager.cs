/*
 * Holds the round's win and loss checks and switches between the three car views. PointSystem
 * receives each dropped object, counts tagged goal items and adds the item's value to the round
 * timer. Update polls the goal flag and the timer slider and shows the win or end screen. Needs an
 * object named "TextSystem" in the scene for the cop's reactions.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    [SerializeField] private GameObject Dash;
    [SerializeField] private GameObject Backseat;
    [SerializeField] private GameObject PassengerBox;
    [SerializeField] private int Goal = 3;
    public GameObject Endscreen;
    public GameObject Winscreen;
    private float score;

    TextSystem textSystem;

    bool GoalReached;
    int GoalCounter;

    public TimerScript timerScript;

    public UnityEngine.UI.Slider timer;

    void Start()
    {
       

        textSystem = GameObject.Find("TextSystem").GetComponent<TextSystem>();
        GoalReached = false;
    }



    // Update is called once per frame
    void Update()
    {

        // WinGame activates the screen, so this fires only once while the screen stays active.
        if(GoalReached && !Winscreen.activeSelf)
        {
            WinGame();
        }

        if (timer.value == 0 && !Endscreen.activeSelf)
        {
            EndGame();
        }
        



    }

    /// <summary>
    /// Shows exactly one of the three panels. Any name other than these three leaves all panels
    /// unchanged.
    /// </summary>
    public void SetDisplay( string name)
    {
        Debug.Log("Set Display Called" + name);
        if (name == "DashBoard")
        {


            Debug.Log("Dash");
            Dash.SetActive(true);
            Backseat.SetActive(false);
            PassengerBox.SetActive(false);
            return;
        }

        else if (name == "BackSeat")
        {

            Debug.Log("Backseat");
            Backseat.SetActive(true);
            Dash.SetActive(false);
            PassengerBox.SetActive(false);
            return;
        }

        else if (name == "Passenger")
        {



            Debug.Log("Passenger");
            PassengerBox.SetActive(true);
            Dash.SetActive(false);
            Backseat.SetActive(false);
            return;
        }





    }


    public void PointSystem(GameObject Object, float points)
    {


        if (Object.CompareTag("GoalObject"))
        {
          GoalCounter++;

            // With Goal at 3, the third goal object sets the flag. Because the counter starts at
            // zero and only increments, this equality check is what ends the round.
            if (GoalCounter == Goal)
                GoalReached = true;
        }




        // Item values extend the remaining seconds, or shorten them if negative. TimerScript
        // counts these seconds down every frame.
        timerScript.TimeinRound += points;


        Debug.Log("The Score currently: " + score.ToString());



    }


    public void EndGame()
    {
        StartCoroutine(textSystem.CopSay("I'm literally going to arrest you"));
        Endscreen.SetActive(true);
    }

    public void WinGame()
    {
        StartCoroutine(textSystem.CopSay("Final-fucking-ly"));
        Winscreen.SetActive(true);
    }




}
