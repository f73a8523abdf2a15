// The example host: it does the Unity editor's part for these scripts (the scene, its objects and the
// inspector's wiring), then runs the engine stand-in's player loop on commands typed one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// Holds every object Build makes, keyed by the name given to New. A level load removes objects
    /// from the player loop but not from this map, which is why Find checks both.
    /// </summary>
    public static Dictionary<string, GameObject> scene;

    /// <summary>Builds the one scene that the scripts' fields describe, wired as the inspector would.</summary>
    public static void Build()
    {
        // A new map on each call, so the tests can rebuild the scene. The player loop's object
        // list is left as it is here.
        scene = new Dictionary<string, GameObject>();
        // Made in this order, so Start runs in it: the menus first, layerSwitch on the camera last.
        GameObject mainmenu = New("mainmenu"), levelsMenu = New("levels"), loading = New("loading"), help1 = New("help1"),
            main_game = New("main_game"), nextlevel = New("nextlevel", false), finishObject = New("finish"), camera = New("camera"),
            car = New("car"), box = New("box"), timerObject = New("timer", false), timer2Object = New("timer_2", false);
        // One skin object fills every skin field below, so a font size one script sets on its
        // label style is seen by every script that draws with it.
        var skin = new GUISkin { name = "skin" };

        // Besides the two menus, buttons gets a reference to its own object. The Buttons test
        // shows that object turned off while loading and levels come on.
        var menu = mainmenu.AddComponent<buttons>();
        menu.loading = loading;
        menu.levels = levelsMenu;
        menu.mainmenu = mainmenu;
        mainmenu.AddComponent<PlayMenu>().customSkin = skin;
        var help = mainmenu.AddComponent<helpbb>();
        help.guiSkin = skin;
        help.widthOffset = 170;
        help.heightOffset = 100;

        var level = levelsMenu.AddComponent<levels>();
        // The chained assignment gives all seven skin fields the same shared skin.
        level.guiSkin = level.guiSkin2 = level.guiSkin3 = level.guiSkin4 = level.guiSkin5 = level.guiSkin6 = level.guiSkin7 = skin;
        level.music = new AudioClip();
        level.levelsMenu = levelsMenu;
        level.mainMenu = mainmenu;
        level.help1 = help1;
        level.loading = loading;

        var end = finishObject.AddComponent<finish>();
        end.mainMenu = mainmenu;
        end.levelsMenu = levelsMenu;

        // Added before Loading_Screen on the same object; the script's guiTexture property finds
        // it by type through GetComponent.
        camera.AddComponent<GUITexture>();
        var loadingScreen = camera.AddComponent<Loading_Screen>();
        loadingScreen.pic1 = new Texture2D { name = "pic1" };
        loadingScreen.pic2 = new Texture2D { name = "pic2" };
        var layers = camera.AddComponent<layerSwitch>();
        layers.mainMenu = mainmenu;
        layers.levelsMenu = levelsMenu;
        layers.help1 = help1;
        camera.AddComponent<stopWatch>();

        // The box, left with the default "Untagged" tag, is what the tests send to check that
        // crossings by other colliders change nothing.
        car.tag = "Player";
        // The "enter" command passes who.GetComponent<Collider>(), which is null for an object
        // without one.
        car.AddComponent<Collider>();
        car.AddComponent<AudioSource>();
        var siren = car.AddComponent<SirenToggle>();
        siren.siren = skin;
        siren.sound_siren = new AudioClip();
        var rotator = car.AddComponent<TouchRotator>();
        rotator.referenceCamera = camera.transform;
        rotator.toopa = car.transform;
        var lights = car.AddComponent<BlinkingLights>();
        lights.dirLight = New("dirLight").transform;
        lights.dirLightf = New("dirLightf").transform;
        lights.dirLightb = New("dirLightb").transform;
        lights.dirLightbl = New("dirLightbl").transform;
        lights.dirLightbll = New("dirLightbll").transform;
        box.AddComponent<Collider>();

        timerObject.AddComponent<GUIText>();
        var clock = timerObject.AddComponent<timer>();
        clock.main_game = main_game;
        clock.nextlevel = nextlevel;
        // Each trigger holds a timer object that starts inactive; the tests show that entering the
        // trigger turns it on.
        New("timer_trigger").AddComponent<TimerTrigger>().timer = timerObject;
        timer2Object.AddComponent<GUIText>();
        var clock2 = timer2Object.AddComponent<timer_2>();
        clock2.main_game = main_game;
        clock2.nextlevel = nextlevel;
        New("timer_2_trigger").AddComponent<TimerTrigger>().timer = timer2Object;
        // This script shares main_game and nextlevel with both timers, and in the tests each of
        // the three makes the same swap.
        var stage = New("collider").AddComponent<collider>();
        stage.main_game = main_game;
        stage.nextlevel = nextlevel;

        var startLine = New("start_line");
        var loop = startLine.AddComponent<mainLoop>();
        // All five skin fields share the one skin.
        loop.customeskin = loop.customeskin1 = loop.restart = loop.mainmenu = loop.levemenu = skin;
        loop.timeTexture = new Texture2D { name = "time" };
        var line = New("finish_line").AddComponent<lineFinish>();
        line.customeskin = skin;
        line.start = startLine;
        line.mainMenu = mainmenu;
        line.levelsMenu = levelsMenu;
        var circuit = New("lap_line").AddComponent<circuitManager>();
        circuit.lapsTexture = new Texture2D { name = "laps" };
        circuit.timeTexture = new Texture2D { name = "lap time" };
    }

    static GameObject New(string name, bool active = true)
    {
        // Constructing the GameObject also appends it to PlayerLoop.objects, so creation order is
        // the order in which Start, Update and OnGUI visit objects. A repeated name replaces only
        // the map entry.
        var o = scene[name] = new GameObject(name);
        // An inactive object is skipped by every player-loop pass and by SendMessage until it is
        // set active.
        o.SetActive(active);
        return o;
    }

    public static void Main()
    {
        Build();
        // One frame before any input, so every active script has run Start and drawn once.
        PlayerLoop.Frame();
        string line;
        // Stops at end of input, when ReadLine gives null, or at "quit".
        while ((line = Console.ReadLine()) != null && Do(line)) { }
    }

    /// <summary>Runs one typed command; false once it is quit.</summary>
    public static bool Do(string line)
    {
        // RemoveEmptyEntries lets repeated spaces through. A blank line gives no words, so the
        // switch sees "" and reports an unknown command.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The invariant culture makes "0.02" parse the same under any locale. A missing argument
        // throws IndexOutOfRangeException and bad text throws FormatException; neither is caught.
        float Number(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
        switch (word.Length > 0 ? word[0] : "")
        {
            case "screen":
                // The casts truncate, so "screen 1600.9 960" gives 1600; scripts see the new size
                // from the next frame on.
                Screen.width = (int)Number(1);
                Screen.height = (int)Number(2);
                break;
            case "click":
                // Frame clears press at its end, so one click is seen only by the buttons drawn in
                // this frame whose rectangle contains the point.
                PlayerLoop.press = new Vector2(Number(1), Number(2));
                PlayerLoop.Frame();
                break;
            case "drag":
                // One Moved touch with this delta, also cleared at the end of the frame it is
                // given to.
                Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(Number(1), Number(2)) } };
                PlayerLoop.Frame();
                break;
            case "enter":
                // No frame runs here, so the trigger's effects show in the next command that runs
                // frames. Without a third word, the car's collider is sent.
                if (Find(word[1]) is GameObject trigger && Find(word.Length > 2 ? word[2] : "car") is GameObject who)
                    trigger.SendMessage("OnTriggerEnter", who.GetComponent<Collider>());
                break;
            case "wait":
                // Seconds become whole frames: 0.9 / 0.02 rounds to 45 frames. A time under half a
                // step, or a negative one, runs none.
                for (int frames = (int)MathF.Round(Number(1) / PlayerLoop.step); frames > 0; frames--)
                    PlayerLoop.Frame();
                break;
            case "show":
                // Active objects in creation order, then each item drawn in the last frame only.
                Console.WriteLine("active: " + string.Join(", ", PlayerLoop.objects.FindAll(o => o.active).ConvertAll(o => o.name)));
                foreach (var d in GUI.drawn)
                    Console.WriteLine($"{d.kind} \"{d.text}\" at {d.rect.x},{d.rect.y} size {d.rect.width}x{d.rect.height} font {d.fontSize} alpha {d.color.a}");
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
        return true;
    }

    static GameObject Find(string name)
    {
        // The name must still be in the map and its object still in the player loop, so an object
        // removed by a level load reports "no object".
        if (scene.TryGetValue(name, out var o) && PlayerLoop.objects.Contains(o))
            return o;
        Console.WriteLine("no object " + name);
        return null;
    }
}
