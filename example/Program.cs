// The host's start: loads scene 0 and runs the frames. As a player would, it clicks Start, waits out the intro,
// switches a view and drags the three papers into the officer's window, printing what the player sees.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

int scene = -1;
string police = null, player = null;
bool win = false, end = false;
Engine.Boot(Scenes.BuildOrder);
Watch(0);
Player.Click("Start");
Watch(55);
Player.Click("Passenger");
Watch(1);
foreach (string paper in new[] { "License", "registration", "Insurance" })
{
    Player.HandIn(paper);
    Console.WriteLine($"[{Time.time:F2} s] time left: {GameObject.Find("Timer").GetComponent<TimerScript>().TimeinRound:F2} s");
    Watch(2);
}

void Watch(float seconds)
{
    for (float until = Time.time + seconds; ; Engine.Step())
    {
        See(ref scene, SceneManager.GetActiveScene().buildIndex, "scene {0} loaded");
        See(ref police, Player.Sees("PoliceBox"), "Officer: {0}");
        See(ref player, Player.Sees("PlayerBox"), "You: {0}");
        GameManager manager = GameObject.Find("GameManager")?.GetComponent<GameManager>();
        See(ref win, manager && manager.Winscreen.activeSelf, "the win screen shows");
        See(ref end, manager && manager.Endscreen.activeSelf, "the end screen shows");
        if (Time.time >= until)
            return;
    }
}

static void See<T>(ref T seen, T now, string what)
{
    if (!Equals(seen, now) && now is not (null or false))
        Console.WriteLine($"[{Time.time:F2} s] " + string.Format(what, now));
    seen = now;
}

// What a player does with the mouse, and reads in a dialogue box.
public static class Player
{
    public static void Click(string button) => GameObject.Find(button).GetComponent<Button>().onClick.Invoke();

    public static void HandIn(string item) => Drag(GameObject.Find(item).transform.position, Scenes.Window);

    public static string Sees(string box) => GameObject.Find(box)?.GetComponent<TextMeshProUGUI>().text;

    // Presses on from, moves to to over the given frames and lets go there, still moving.
    public static void Drag(Vector2 from, Vector2 to, int frames = 25)
    {
        Input.mousePosition = from;
        Engine.Press();
        Engine.Step();
        for (int i = 1; i <= frames; i++)
        {
            Input.mousePosition = new Vector2(from.x + (to.x - from.x) * i / frames, from.y + (to.y - from.y) * i / frames);
            if (i == frames)
                Engine.Release();
            Engine.Step();
        }
    }
}
