/*
 * Acts as the drop zone at the window. Any object tagged Object or GoalObject that enters its
 * trigger is removed, its value goes to GameManager for goal counting and extra time, and a line
 * chosen by the object's name is shown through TextSystem. Both references are found by object
 * name in Start, so objects named exactly "GameManager" and "TextSystem" must exist in the scene
 * before anything is dropped.
 */
using UnityEngine;

public class CopWindow : MonoBehaviour
{

    public ObjectBehaviour Object;

    public GameManager gameManagerScript;

    TextSystem textSystem;

    void Start()
    {

        gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManager>();

        textSystem = GameObject.Find("TextSystem").GetComponent<TextSystem>();





    }

    // Update is called once per frame

    void Update()

    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Both tags score. Only GameManager tells them apart, and it counts just the GoalObject
        // ones toward the goal.
        if (collision.CompareTag("Object") || collision.CompareTag("GoalObject"))
        {
            // Unity's Destroy takes effect at the end of the frame, so the component and name are
            // still readable on the lines that follow.
            Destroy(collision.gameObject);
            Object = collision.gameObject.GetComponent<ObjectBehaviour>();
            gameManagerScript.PointSystem(collision.gameObject, Object.value);

            TextManager(collision.gameObject.name);

            Debug.Log("Object Point is: " + Object.value.ToString());
        }
    }

    /// <summary>
    /// Matches the exact, case-sensitive object name. A name not listed here shows no dialogue, but
    /// its points have already been applied.
    /// </summary>
    void TextManager (string name)
    {
        if (name == "Baggie")
            StartCoroutine(textSystem.PlayerSay("*Huffs*"));
            

        else if (name == "bannana")
            StartCoroutine(textSystem.CopSay("“Just in case you need to stop the police from following you…ha ha ha”"));
            


        else if (name == "Insurance")
            StartCoroutine(textSystem.CopSay("Yep I know what this is"));
            


        else if (name == "License")
            StartCoroutine(textSystem.CopSay("Hmmmmmm Looks legit"));
            


        else if (name == "registration")
            StartCoroutine(textSystem.CopSay("Looks good to me"));
            


        else if (name == "roach")
        {

            // Random.Range with int arguments excludes the upper bound, so with two lines the
            // index is 0 or 1.
            string[] Copsays = { "No.", "I'm not even going to ask" }; 


            StartCoroutine(textSystem.CopSay(Copsays[Random.Range(0, Copsays.Length)]));
            
        }

        else if (name == "Soda")
        {
            string[] Copsays = { "There,there . . . ." };

            string[] PlayerSays = { "“For those late night drives…after your girlfriend breaks up with you…”", "“A man gets thirsty on those late night drives”" };
            




            // The player and cop lines start together and show in their own boxes for the same
            // seven seconds.
            StartCoroutine(textSystem.PlayerSay(PlayerSays[Random.Range(0, PlayerSays.Length)]));
            StartCoroutine(textSystem.CopSay(Copsays[Random.Range(0, Copsays.Length)]));
        }


        else if (name == "Spartan")
        {
            string[] Copsays = {"I’ll be saving this one for later"};
            string[] PlayerSays = { "For you and the…uh….Mrs.", "In case I have any emergency fun….times….if you get what I’m saying "};
            StartCoroutine(textSystem.PlayerSay(PlayerSays[Random.Range(0, PlayerSays.Length)]));
            StartCoroutine(textSystem.CopSay(Copsays[Random.Range(0, Copsays.Length)]));
            
        }


        else if (name == "tissue")
        {
            string[] Copsays = { "Did not ask, and ew", "There,there. . . " };
            string[] PlayerSays = { "“Oh! This is from the night my girlfriend dumped me, we’re back together now so don’t worry”", "“For those late night drives…after your girlfriend breaks up with you…”", "“A man gets thirsty on those late night drives”" };




            StartCoroutine(textSystem.PlayerSay(PlayerSays[Random.Range(0, PlayerSays.Length)]));
            StartCoroutine(textSystem.CopSay(Copsays[Random.Range(0, Copsays.Length)]));


        }


        else if (name == "Wcdoanls")
        {
            StartCoroutine(textSystem.PlayerSay(" “Nothing like some McWonald’s to take the edge off…and a cigarette”"));
            



           

        }

    }





}
