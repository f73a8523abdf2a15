using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in keeps the engine's state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each script that acts, then the rules the scripts rest on. Each runs on a freshly
/// built example scene, fed through the example's own commands.
/// </summary>
public class ScriptTests
{
    StringWriter output;

    public ScriptTests() { NewScene(); }

    /// <summary>
    /// Example.Build makes a new name map but only ever appends to PlayerLoop.objects, so the list
    /// is cleared first or the previous scene's objects would keep running.
    /// </summary>
    void NewScene(int played = 0, float timeScale = 1)
    {
        PlayerLoop.objects.Clear();
        Time.time = 0;
        Time.timeScale = timeScale;
        Screen.width = 800;
        Screen.height = 480;
        PlayerPrefs.SetInt("played", played);
        Console.SetOut(output = new StringWriter());
        Example.Build();
        // One frame, so every active script has run Start and drawn once before the test's first
        // command.
        PlayerLoop.Frame();
    }

    /// <summary>
    /// Example.Do's false for "quit" is ignored; none of the tests use it.
    /// </summary>
    static void Do(params string[] lines) { foreach (var line in lines) Example.Do(line); }

    static bool Active(string name) => Example.scene[name].active;

    static T Get<T>(string name) where T : Component => Example.scene[name].GetComponent<T>();

    /// <summary>
    /// A fontSize of 0 matches items drawn with a style whose size was never set, so callers omit
    /// it for those.
    /// </summary>
    static bool Drew(string text, int fontSize = 0) => GUI.drawn.Any(d => d.text == text && d.fontSize == fontSize);

    /// <summary>
    /// Counts whole lines; TrimEnd drops the '\r' that Console writes on Windows, so "LoadLevel 5"
    /// matches exactly once per call.
    /// </summary>
    int Printed(string line) => output.ToString().Split('\n').Count(l => l.TrimEnd() == line);

    [Fact]
    public void Buttons()
    {
        Assert.True(Active("mainmenu"));
        Assert.False(Active("loading") || Active("levels"));
        // Twice the default 800x480, so the click points are in the larger screen's pixels.
        // Splitting on "OpenURL" gives one more piece than there are occurrences, hence the minus
        // one.
        Do("screen 1600 960", "click 920 140");
        Assert.Equal(3, output.ToString().Split("OpenURL").Length - 1);
        Do("click 180 760");
        Assert.True(Active("loading") && Active("levels"));
        Assert.False(Active("mainmenu"));
        // A clean scene, so the next click starts from the main menu again.
        NewScene();
        Do("click 700 50");
        Assert.Equal(1, Printed("LoadLevel menuexit"));
    }

    [Fact]
    public void Levels()
    {
        // Each entry is a click point in the levels menu and the level name that click must load,
        // on the default 800x480 screen.
        foreach (var (x, y, level) in new[] { (308, 193, "1"), (141, 193, "drag"), (480, 193, "stage3"), (651, 193, "stage3"),
            (308, 314, "stagee2"), (141, 314, "drag"), (480, 314, "stage3"), (651, 314, "stage3") })
        {
            // Rebuilt for each point, so one loaded level cannot affect the next case.
            NewScene();
            Do("click 90 380", "wait 0.02");
            Assert.False(Active("loading"));
            Do($"click {x} {y}");
            Assert.Equal(1, Printed("LoadLevel " + level));
            // Only levels "1" and "stagee2" leave the loading object on.
            Assert.Equal(level == "1" || level == "stagee2", Active("loading"));
        }
    }

    /// <summary>
    /// On the default 800x480 screen the PLAY button lands at exactly (1,120) with size 160x96;
    /// Rect equality here is exact.
    /// </summary>
    [Fact]
    public void PlayMenu() => Assert.Contains(GUI.drawn, d => d.kind == "button" && d.text == "PLAY" && d.rect == new Rect(1, 120, 160, 96));

    [Fact]
    public void HelpButton()
    {
        Do("click 700 420");
        Assert.Equal(1, Printed("LoadLevel menu1"));
    }

    [Fact]
    public void LoadingScreen()
    {
        // Set before the scene starts, so the assert below shows that starting the scene turns the
        // flag and the picture off.
        Loading_Screen.LoadingScreenOn = true;
        NewScene();
        var picture = Get<GUITexture>("camera");
        Assert.False(Loading_Screen.LoadingScreenOn || picture.enabled);
        Loading_Screen.LoadingScreenOn = true;
        var shown = new HashSet<string>();
        // Twenty frames of 0.02 s, 0.4 s in all, long enough for both pictures to appear at least
        // once.
        for (int frame = 0; frame < 20; frame++)
        {
            Do("wait 0.02");
            shown.Add(picture.texture.name);
        }
        Loading_Screen.LoadingScreenOn = false;
        Assert.True(picture.enabled);
        Assert.Equal(new[] { "pic1", "pic2" }, shown.Order());
    }

    [Fact]
    public void Siren()
    {
        Do("click 60 50");
        Assert.True(Get<AudioSource>("car").isPlaying);
        Do("click 60 50");
        Assert.False(Get<AudioSource>("car").isPlaying);
    }

    [Fact]
    public void BlinkingLights()
    {
        Example.scene["dirLight"].SetActive(false);
        // 45 frames of 0.02 s.
        Do("wait 0.9");
        Assert.True(Active("dirLightf") && !Active("dirLight"));
        Do("wait 0.2");
        Assert.True(Active("dirLight"));
        Assert.False(Active("dirLightf") || Active("dirLightb") || Active("dirLightbl") || Active("dirLightbll"));
    }

    [Fact]
    public void TouchRotator()
    {
        Do("drag 10 0");
        // Two frames of 0.5 degrees, and 10 degrees back about the camera's up.
        Quaternion rotation = Example.scene["car"].transform.rotation;
        // A turn by θ about y has quaternion y = sin(θ/2); the net -9 degrees gives sin(-4.5°),
        // written as -9π/360 radians.
        Assert.Equal(MathF.Sin(-9 * MathF.PI / 360), rotation.y, 4);
        Assert.Equal(0, rotation.x, 4);
    }

    [Fact]
    public void TimerTrigger()
    {
        // Five seconds pass before the trigger, yet 1.1 s later the text reads 00:01, so the timer
        // counts from the trigger, not from scene start.
        Do("wait 5", "enter timer_trigger");
        Assert.True(Active("timer"));
        Do("wait 1.1");
        Assert.StartsWith("00:01:", Get<GUIText>("timer").text);
    }

    [Fact]
    public void Timer()
    {
        // 59.9 s is still under a minute; the next 0.2 s crosses 60 s, when the game and
        // next-level objects swap.
        Do("enter timer_trigger", "wait 59.9");
        Assert.StartsWith("00:59:", Get<GUIText>("timer").text);
        Assert.Equal(30, Get<GUIText>("timer").fontSize);
        Assert.True(Active("main_game") && !Active("nextlevel"));
        Do("wait 0.2");
        Assert.StartsWith("01:00:", Get<GUIText>("timer").text);
        Assert.True(Active("nextlevel") && !Active("main_game"));
    }

    [Fact]
    public void Timer2()
    {
        // The second timer makes the same swap, but at 30 s.
        Do("enter timer_2_trigger", "wait 29.9");
        Assert.StartsWith("00:29:", Get<GUIText>("timer_2").text);
        Assert.True(Active("main_game") && !Active("nextlevel"));
        Do("wait 0.2");
        Assert.True(Active("nextlevel") && !Active("main_game"));
    }

    [Fact]
    public void Collider()
    {
        Do("enter collider box");
        Assert.True(Active("nextlevel") && !Active("main_game"));
    }

    [Fact]
    public void MainLoop()
    {
        // 62.5 s shows as "1 : 2", one minute and two whole seconds.
        Do("enter start_line", "wait 62.5");
        Assert.True(Drew("1 : 2", 20));
        Assert.Contains(GUI.drawn, d => d.text == "time" && d.rect == new Rect(350, 10, 110, 20));
    }

    [Fact]
    public void LineFinish()
    {
        Do("enter start_line", "wait 65", "enter finish_line", "wait 1");
        // Finishing leaves time stopped; the later frames still run their OnGUI.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Drew("Time Elapsed 1:5", 18) && Drew("1 : 5", 20));
        Assert.True(Active("levels") && !Active("mainmenu"));
    }

    [Fact]
    public void CircuitManager()
    {
        // The lap count is still 0 of 2, and the clock shows 70.5 s as "01 : 10".
        Do("enter lap_line", "wait 70.5");
        Assert.True(Drew("0 / 2") && Drew("01 : 10"));
        Do("enter lap_line", "wait 5");
        Assert.True(Drew("1 / 2") && Drew("01 : 15"));
        Do("enter lap_line", "wait 6.5");
        Assert.Equal(2, circuitManager.lapsed);
        // The second crossing closes a lap of 70.5 s, and the third a lap of 5 s, so 5 is the
        // best. The total 75.5 = 70.5 + 5 stays fixed through the 6.5 s that follow.
        Assert.Equal(5, circuitManager.bestLapTime, 1);
        Assert.Equal(75.5, circuitManager.totalTimeSec, 1);
        Assert.Equal(1, Printed("LoadLevel 5"));
    }

    [Fact]
    public void AutoFade()
    {
        // The third crossing starts the fade to black. 1.5 s later the fader's texture, from the
        // object made last, is the last thing drawn, with alpha near half.
        Do("enter lap_line", "enter lap_line", "enter lap_line", "wait 1.5");
        Drawn fade = GUI.drawn.Last();
        Assert.Equal(new Drawn("texture", "white", new Rect(0, 0, 800, 480), 0, Color.black with { a = fade.color.a }), fade);
        Assert.InRange(fade.color.a, 0.4f, 0.6f);
        // Called while the first fade runs, so it loads nothing; only "LoadLevel 5" is printed.
        global::AutoFade.LoadLevel(7, 1, 1, Color.white);
        Do("wait 2");
        Assert.Equal(1, Printed("LoadLevel 5"));
        Assert.Equal(0, Printed("LoadLevel 7"));
        // The load removed every object not kept by DontDestroyOnLoad, leaving only the fader.
        Assert.Equal("AutoFade", Assert.Single(PlayerLoop.objects).name);
        Do("wait 3.1");
        // Once it has faded back, the fader destroys its own object.
        Assert.Empty(PlayerLoop.objects);
    }

    [Fact]
    public void Finish()
    {
        Assert.True(Active("mainmenu"));
        Do("enter finish");
        Assert.True(Active("levels") && !Active("mainmenu"));
    }

    [Fact]
    public void LayerSwitch()
    {
        // Starts with "played" at 2 and time stopped, and expects the camera's script to restart
        // time and open the levels menu directly.
        NewScene(played: 2, timeScale: 0);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("help1") || Active("mainmenu"));
        Assert.True(Active("levels"));
    }

    [Fact]
    public void StopWatch()
    {
        // Three seconds of play move the stopwatch from 0:57 to 1:0.
        Assert.True(Drew("0:57"));
        Do("wait 3.1");
        Assert.True(Drew("1:0"));
    }

    [Fact]
    public void UntaggedColliderChangesNothing()
    {
        // The box keeps the default "Untagged" tag, so none of these crossings may start, finish
        // or count anything.
        Do("enter start_line box", "enter finish_line box", "enter lap_line box", "enter finish box", "wait 2");
        Assert.True(Drew("0 : 0", 20) && Drew("0 / 2") && Drew("00 : 00"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(Active("mainmenu") && !Active("levels"));
    }

    [Fact]
    public void FontSizeByScreenWidth()
    {
        Do("enter timer_trigger");
        // Each pair is a screen width and the font size the timer must use at it; the wait lets
        // one frame see the new width.
        foreach (var (width, size) in new[] { (400, 25), (800, 30), (1000, 35) })
        {
            Do($"screen {width} 480", "wait 0.02");
            Assert.Equal(size, Get<GUIText>("timer").fontSize);
        }
    }
}
