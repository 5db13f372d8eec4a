/*
 * Drive the game scene as a player would: the constructor boots, clicks Start and runs the
 * 54-second intro plus one frame, so each test begins in scene 1 with its behaviours started.
 * xUnit builds a new instance per test, so each test starts from a fresh boot, then clicks, drags
 * or runs frames and reads back positions, velocities, the timer, dialogue boxes and screens.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    readonly GameManager manager;

    // Reached as a player would: Start on the title, then the intro.
    public GameTests()
    {
        Engine.Boot(Scenes.BuildOrder);
        Player.Click("Start");
        Engine.Run(54);
        // The scene loads at the end of a frame, so its Start messages need one more frame.
        Engine.Step();
        manager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    static float TimeLeft => TitleTests.Find<TimerScript>("Timer").TimeinRound;

    /// <summary>
    /// Lists the active views, since GameObject.Find skips inactive objects.
    /// </summary>
    static string[] Views() => new[] { "Dash", "Backseat", "PassengerBox" }.Where(view => GameObject.Find(view)).ToArray();

    [Fact]
    public void ViewButtonShowsItsViewAloneAndAnUnknownNameChangesNothing()
    {
        Player.Click("Passenger");
        Assert.Equal(new[] { "PassengerBox" }, Views());
        manager.SetDisplay("Trunk");
        Assert.Equal(new[] { "PassengerBox" }, Views());
    }

    [Fact]
    public void DraggedItemFollowsTheMouseIsThrownAtTheClampedMouseSpeedAndComesBackInBounds()
    {
        Transform soda = GameObject.Find("Soda").transform;
        Rigidbody2D body = soda.GetComponent<Rigidbody2D>();
        Vector2 start = soda.position;
        // Only the item's own script picks it: a press on the window, which has no body, picks nothing.
        Player.Drag(Scenes.Window, Scenes.Window, 1);
        // The press lands 10 right and 5 up from the soda's centre, inside its 40 by 40 box; after
        // the mouse moves 100 right and up, the item keeps that offset and ends 100 from start.
        Input.mousePosition = start + new Vector2(10, 5);
        Engine.Press();
        Engine.Step();
        Input.mousePosition = start + new Vector2(110, 105);
        Engine.Run(0.04f);
        Assert.Equal(new Vector3(start.x + 100, start.y + 100, 0), soda.position);
        // Moving 0.04 in the one 0.02-second frame before release is 2 units a second, the throw
        // speed asserted.
        Input.mousePosition = start + new Vector2(110.04f, 105);
        Engine.Release();
        Engine.Step();
        Assert.Equal(2, body.velocity.x, 0.05);
        Input.mousePosition = soda.position;
        Engine.Press();
        Engine.Step();
        // A 10-unit move in one frame is 500 units a second, which the assertion expects clamped
        // to 5.
        Input.mousePosition = (Vector2)soda.position + new Vector2(10, 0);
        Engine.Release();
        Engine.Step();
        Assert.Equal(5, body.velocity.magnitude, 0.001);
        soda.position = new Vector3(900, 100, 0);
        Engine.Step();
        Assert.Equal(GameObject.Find("SpawnPoint").transform.position, soda.position);
    }

    [Fact]
    public void HandedInItemIsRemovedItsValueAddedToTheTimeAndItsLineShown()
    {
        float before = TimeLeft;
        Player.HandIn("Baggie");
        Assert.Null(GameObject.Find("Baggie"));
        // The hand-in takes 26 frames (the press plus 25 drag steps), each costing the timer one
        // frame, and the Baggie's value of -5 comes off as well.
        Assert.Equal(before - 26 * Engine.frameTime - 5, TimeLeft, 0.01);
        Assert.Equal("*Huffs*", Player.Sees("PlayerBox"));
    }

    [Fact]
    public void UntaggedItemIsIgnoredByTheWindow()
    {
        GameObject.Find("roach").tag = "Untagged";
        float before = TimeLeft;
        Player.HandIn("roach");
        Assert.NotNull(GameObject.Find("roach"));
        Assert.Equal(before - 26 * Engine.frameTime, TimeLeft, 0.01);
        Assert.Null(Player.Sees("PoliceBox"));
    }

    [Fact]
    public void TimerCountsDownWarnsOnceAtThirtyAndEndsTheGameAtZero()
    {
        var log = new StringWriter();
        // Debug.Log writes to the console in this host, so capturing the console catches the
        // time-up message.
        Console.SetOut(log);
        Engine.Run(1);
        Assert.Equal(49, TitleTests.Find<Slider>("Timer").value, 0.05);
        // A reading of 49 after one second means the round starts at 50; 19.5 more seconds passes
        // the 30-second warning, 8 more passes the seven seconds the box stays up, and 21 more
        // leaves 0.5.
        Engine.Run(19.5f);
        Assert.StartsWith("You’ve got 30 seconds", Player.Sees("PoliceBox"));
        Engine.Run(8);
        Assert.Null(Player.Sees("PoliceBox"));
        Engine.Run(21);
        Assert.Null(Player.Sees("PoliceBox"));
        Assert.False(manager.Endscreen.activeSelf);
        Engine.Run(1);
        Assert.True(manager.Endscreen.activeSelf);
        Assert.Equal("I'm literally going to arrest you", Player.Sees("PoliceBox"));
        Assert.Contains("Time is up", log.ToString());
    }

    [Fact]
    public void ThirdGoalObjectHandedInWins()
    {
        // Baggie is not a goal object, so only two papers count before Insurance.
        foreach (string item in new[] { "License", "Baggie", "registration" })
            Player.HandIn(item);
        Engine.Step();
        Assert.False(manager.Winscreen.activeSelf);
        Player.HandIn("Insurance");
        Engine.Step();
        Assert.True(manager.Winscreen.activeSelf);
        Assert.Equal("Final-fucking-ly", Player.Sees("PoliceBox"));
    }

    [Fact]
    public void DialogueBoxShowsTheLineAndHidesSevenSecondsLater()
    {
        Player.HandIn("License");
        Assert.Equal("Hmmmmmm Looks legit", Player.Sees("PoliceBox"));
        Engine.Run(6.5f);
        Assert.NotNull(Player.Sees("PoliceBox"));
        Engine.Run(0.6f);
        Assert.Null(Player.Sees("PoliceBox"));
    }
}
