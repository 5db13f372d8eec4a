/*
 * Counts down the round time on a slider, warns when 30 seconds remain, and ends the game through
 * GameManager when time runs out. GameManager adds item values to TimeinRound, which this reads
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour
{
    [SerializeField]
    public bool timerisRunning;
    [SerializeField]
    public float TimeinRound = 50;
    [SerializeField]
    private Slider Slid;
    public GameManager Manager;

    TextSystem textSystem;

    void Start()
    {
         textSystem = GameObject.Find("TextSystem").GetComponent<TextSystem>();

        Slid.maxValue = TimeinRound;
        Slid.value = TimeinRound;
        timerisRunning = true;

    }


  

    // Update is called once per frame
    void Update()
    {

    

       

        if ( timerisRunning )
        {

            if ( TimeinRound > 0 )
            {
                float previousTime = TimeinRound;
                TimeinRound -= Time.deltaTime;
                Slid.value = TimeinRound;
                // Fires on the frame the time crosses 30, for example from 30.01 to 29.99. If
                // points lift the time back above 30, it can fire again.
                if (previousTime > 30 && TimeinRound <= 30)
                    StartCoroutine(textSystem.CopSay("You’ve got 30 seconds to show me your license and registration before I book you"));
            }
            else
            {
                
                Debug.Log("Time is up you lost the game");
                TimeinRound = 0;
                // Stopping the timer makes this branch, and its EndGame call, run only once.
                timerisRunning = false;
                Slid.value = 0;
                Manager.EndGame();






            }






        }






    }
}
