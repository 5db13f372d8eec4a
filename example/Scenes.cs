// The four scenes in build order, put together in code as their scene files would load them: objects named
// and tagged as the scripts look them up, serialized fields set as the inspector would, blank sprites for art.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each array index is the build index that Engine.Load runs and SceneManager.LoadScene asks for:
/// title 0, game 1, credits 2, how-to-play 3, the numbers TitleTests expects after each menu
/// button.
/// </summary>
public static class Scenes
{
    public static readonly Action[] BuildOrder = { Title, Game, Credits, HowToPlay };

    // The window is on the right of the car; the items lie in a row along its floor.
    public static readonly Vector2 Window = new Vector2(750, 300);

    /// <summary>
    /// One Transition animator and one Menu canvas group are shared by all three menu buttons, so a
    /// click on any of them acts on the same two objects.
    /// </summary>
    static void Title()
    {
        var (transition, menu) = Menu();
        AudioSource intro = Make("Intro").AddComponent<AudioSource>();
        intro.Play();
        StartGame start = Make("Start").AddComponent<StartGame>();
        (start.transition, start.canvasGroup, start.entroaud) = (transition, menu, intro);
        start.sirenoaud = Make("Siren").AddComponent<AudioSource>();
        start.knockaud = Make("Knock").AddComponent<AudioSource>();
        start.rollaud = Make("Roll").AddComponent<AudioSource>();
        Click(start.gameObject, start.LoadLevel);
        Tocredits credits = Make("Credits").AddComponent<Tocredits>();
        (credits.transition, credits.canvasGroup, credits.entroaud) = (transition, menu, intro);
        Click(credits.gameObject, credits.LoadLevel);
        howtoplaysc howToPlay = Make("How to play").AddComponent<howtoplaysc>();
        (howToPlay.transition, howToPlay.canvasGroup, howToPlay.entroaud) = (transition, menu, intro);
        Click(howToPlay.gameObject, howToPlay.LoadLevel);

        GameObject volume = Make("Volume");
        Slider slider = volume.AddComponent<Slider>();
        // The field is set by reflection, so it need not be public; the listener calls
        // ChangeVolume on every clamped change and ignores the value passed.
        SoundManagaer sound = Set(volume.AddComponent<SoundManagaer>(), "volumeslider", slider);
        slider.onValueChanged.AddListener(_ => sound.ChangeVolume());

        // Physics2D.OverlapPoint hits the logo's 300 by 100 box around (400, 450), so the engine's
        // mouse step sends its hover messages here; the logo starts on the low sprite.
        GameObject logo = Make("Logo", 400, 450);
        logo.AddComponent<BoxCollider2D>().size = new Vector2(300, 100);
        Sprite low = new Sprite { name = "LowSprite" };
        logo.AddComponent<SpriteRenderer>().sprite = low;
        Set(Set(logo.AddComponent<hover_button>(), "LowSprite", low), "HighSpright", new Sprite { name = "HighSpright" });
        Hand();
    }

    /// <summary>
    /// Builds the game scene as the inspector would: GameManager and TimerScript point at each
    /// other, and TextSystem gets both dialogue boxes, which start inactive, so Player.Sees reads
    /// null until a line is shown.
    /// </summary>
    static void Game()
    {
        GameObject manager = Make("GameManager");
        GameObject text = Make("TextSystem");
        Set(Set(text.AddComponent<TextSystem>(), "policebox", Box("PoliceBox")), "playerBox", Box("PlayerBox"));
        // The drag test expects an item that leaves the bounds, like the soda put at x 900, to
        // come back here.
        Make("SpawnPoint", 400, 300);

        GameObject timer = Make("Timer");
        Slider slider = timer.AddComponent<Slider>();
        TimerScript timerScript = Set(timer.AddComponent<TimerScript>(), "Slid", slider);
        GameManager gameManager = manager.AddComponent<GameManager>();
        (gameManager.timerScript, gameManager.timer, timerScript.Manager) = (timerScript, slider, gameManager);
        // Only Dash starts visible; the field names equal the view names, so one loop fills all
        // three.
        foreach (string view in new[] { "Dash", "Backseat", "PassengerBox" })
            Set(gameManager, view, view == "Dash" ? Make(view) : Hidden(view));
        (gameManager.Endscreen, gameManager.Winscreen) = (Hidden("Endscreen"), Hidden("Winscreen"));
        foreach (string view in new[] { "DashBoard", "BackSeat", "Passenger" })
            Make(view).AddComponent<Button>().gameObject.AddComponent<SetScene>();

        // The 100 by 200 trigger centred on Window spans x 700 to 800 and y 200 to 400; an item
        // dragged there overlaps it, and the engine sends OnTriggerEnter2D to both.
        GameObject window = Make("Window", Window.x, Window.y);
        BoxCollider2D opening = window.AddComponent<BoxCollider2D>();
        (opening.size, opening.isTrigger) = (new Vector2(100, 200), true);
        window.AddComponent<CopWindow>();

        // The tests expect value to be added to the time left when the item goes through the
        // window (Baggie takes 5 seconds off) and the three GoalObjects to win.
        var items = new (string name, string tag, float value)[]
        {
            ("License", "GoalObject", 5), ("registration", "GoalObject", 5), ("Insurance", "GoalObject", 5),
            ("Baggie", "Object", -5), ("bannana", "Object", 2), ("roach", "Object", -3), ("Soda", "Object", 2),
            ("Spartan", "Object", 3), ("tissue", "Object", -2), ("Wcdoanls", "Object", 1)
        };
        for (int i = 0; i < items.Length; i++)
        {
            // Items sit 60 apart along y 100, from x 60 for the first to x 600 for the tenth; with
            // 40-wide boxes, none touch at the start.
            GameObject item = Make(items[i].name, 60 + 60 * i, 100);
            item.tag = items[i].tag;
            item.AddComponent<BoxCollider2D>().size = new Vector2(40, 40);
            item.AddComponent<Rigidbody2D>();
            ObjectBehaviour behaviour = item.AddComponent<ObjectBehaviour>();
            behaviour.value = items[i].value;
            foreach (var (bound, at) in new[] { ("BorderBoundTop", 600f), ("BorderBoundRight", 800f), ("BorderBoundBottom", 0f), ("BorderBoundLeft", 0f) })
                Set(behaviour, bound, at);
        }
        Hand();
    }

    static void Credits() => Back();

    static void HowToPlay() => Back();

    static void Back()
    {
        var (transition, menu) = Menu();
        BacktoTitle back = Make("Back").AddComponent<BacktoTitle>();
        (back.transition, back.canvasGroup) = (transition, menu);
        Click(back.gameObject, back.LoadLevel);
    }

    /// <summary>
    /// Each call makes a new pair, so each scene has its own objects named Transition and Menu for
    /// the tests to find.
    /// </summary>
    static (Animator, CanvasGroup) Menu() => (Make("Transition").AddComponent<Animator>(), Make("Menu").AddComponent<CanvasGroup>());

    static void Hand()
    {
        MouseCursor hand = Make("Cursor").AddComponent<Image>().gameObject.AddComponent<MouseCursor>();
        (hand.handopen, hand.handclosed) = (new Sprite { name = "handopen" }, new Sprite { name = "handclosed" });
    }

    static TextMeshProUGUI Box(string name) => Hidden(name).AddComponent<TextMeshProUGUI>();

    static GameObject Hidden(string name)
    {
        GameObject hidden = Make(name);
        hidden.SetActive(false);
        return hidden;
    }

    static void Click(GameObject button, Action call) => button.AddComponent<Button>().onClick.AddListener(() => call());

    static GameObject Make(string name, float x = 0, float y = 0)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        return made;
    }

    /// <summary>
    /// Looks the field up on the static type T, public or not, and returns the component so that
    /// calls chain; a name that matches no field gives GetField null, and SetValue then throws.
    /// </summary>
    static T Set<T>(T component, string field, object value)
    {
        typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(component, value);
        return component;
    }
}
