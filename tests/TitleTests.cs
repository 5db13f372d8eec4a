/*
 * Check the title scene as a player meets it: the menu buttons, the intro's timed sound cues and
 * scene change, the saved volume, the logo hover and the hand cursor. Each test boots a fresh run,
 * and At moves the engine's clock to an absolute time, so each check falls just before or after
 * its moment. Parallel runs are off because Engine, Time, Input and PlayerPrefs are static and
 * shared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitleTests
{
    public TitleTests() => Engine.Boot(Scenes.BuildOrder);

    /// <summary>
    /// When no active object has the name, Find gives null and the call throws.
    /// </summary>
    internal static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static int Scene => SceneManager.GetActiveScene().buildIndex;

    /// <summary>
    /// Runs the frames from the current time to the given one, rounded to whole frames; a time
    /// already passed runs none.
    /// </summary>
    static void At(float seconds) => Engine.Run(seconds - Time.time);

    [Fact]
    public void StartStopsTheIntroCuesTheSoundsAndLoadsTheGameAt54Seconds()
    {
        Player.Click("Start");
        Assert.False(Find<AudioSource>("Intro").isPlaying);
        Assert.Equal(0, Find<CanvasGroup>("Menu").alpha);
        Assert.True(Find<Animator>("Transition").GetBool("Start"));
        foreach (var (cue, time) in new[] { ("Siren", 4f), ("Knock", 8f), ("Roll", 51f) })
        {
            // Each cue is checked 0.1 seconds either side of its time: 4, 8 and 51 seconds after
            // the click.
            At(time - 0.1f);
            Assert.False(Find<AudioSource>(cue).isPlaying);
            At(time + 0.1f);
            Assert.True(Find<AudioSource>(cue).isPlaying);
        }
        At(53.9f);
        Assert.Equal(0, Scene);
        At(54.1f);
        Assert.Equal(1, Scene);
    }

    [Theory]
    [InlineData("Credits", 2)]
    [InlineData("How to play", 3)]
    public void MenuButtonHidesTheMenuAndJumpsAfterFourSeconds(string button, int scene)
    {
        Player.Click(button);
        Assert.Equal(0, Find<CanvasGroup>("Menu").alpha);
        Assert.True(Find<Animator>("Transition").GetBool("Start"));
        At(3.9f);
        Assert.Equal(0, Scene);
        At(4.1f);
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void BackFromTheCreditsReturnsToTheTitle()
    {
        Player.Click("Credits");
        // Back is clicked at 4.1 seconds, so the return about four seconds later falls between 8
        // and 8.2.
        At(4.1f);
        Player.Click("Back");
        Assert.Equal(0, Find<CanvasGroup>("Menu").alpha);
        At(8f);
        Assert.Equal(2, Scene);
        At(8.2f);
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void VolumeIsFullOnFirstLaunchSavedWhenMovedAndPutBackOnTheNextLoad()
    {
        // One frame runs the Start messages; Boot cleared the saved settings, so this counts as a
        // first launch.
        Engine.Step();
        Assert.Equal(1, Find<Slider>("Volume").value);
        Find<Slider>("Volume").value = 0.3f;
        Assert.Equal(0.3f, AudioListener.volume);
        Player.Click("Credits");
        At(4.1f);
        Player.Click("Back");
        At(8.2f);
        Assert.Equal(0.3f, Find<Slider>("Volume").value);
    }

    [Fact]
    public void HoverShowsTheHighSpriteUntilTheMouseLeaves()
    {
        Input.mousePosition = GameObject.Find("Logo").transform.position;
        Engine.Step();
        Assert.Equal("HighSpright", Find<SpriteRenderer>("Logo").sprite.name);
        Input.mousePosition = new Vector3(10, 10, 0);
        Engine.Step();
        Assert.Equal("LowSprite", Find<SpriteRenderer>("Logo").sprite.name);
    }

    [Fact]
    public void HandCursorReplacesTheSystemCursorFollowsTheMouseAndCloses()
    {
        Input.mousePosition = new Vector3(120, 80, 0);
        Engine.Step();
        Assert.False(Cursor.visible);
        Assert.Equal(new Vector3(120, 80, 0), GameObject.Find("Cursor").transform.position);
        Engine.Press();
        Engine.Step();
        Assert.Equal("handclosed", Find<Image>("Cursor").sprite.name);
        Engine.Release();
        Engine.Step();
        Assert.Equal("handopen", Find<Image>("Cursor").sprite.name);
    }
}
