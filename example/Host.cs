// The short host that does Unity's part: it builds each scene in code with every script field set
// as the Inspector holds it, runs frames through the stand-in Player, and takes typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Player.Load calls back into Build for every scene load, including loads the scripts ask for, so
/// the buttons list always describes the scene now in Player.objects.
/// </summary>
public static class Host
{
    /// <summary>The menu's loaders, level 1 to 30, by the names loadnext gives them.</summary>
    static readonly string[] loaders =
    {
        "loadone", "loadtwo", "loadthree", "loadfour", "loadfive", "loadsix", "loadseven", "loadeight",
        "loadnine", "loadten", "loadeleven", "loadtweleve", "loadthirteen", "loadfourteen", "loadfifteen",
        "loadsixteen", "loadseventeen", "loadeighteen", "loadnineteen", "loadtwenty", "loadtwentyone",
        "loadtwentytwo", "loadtwentythree", "loadtwentyfour", "loadtwentyfive", "loadtwentysix",
        "loadtwentyseven", "loadtwentyeight", "loadtwentynine", "loadthirty"
    };

    /// <summary>The scene's buttons: the object clicked, the script and method it is wired to, what may cover it.</summary>
    static readonly List<(GameObject button, MonoBehaviour target, string method, GameObject cover)> buttons =
        new List<(GameObject, MonoBehaviour, string, GameObject)>();

    public static void Main(string[] args)
    {
        // The first argument names the starting scene; with none the run starts at the menu.
        Open(args.Length > 0 ? args[0] : "mainmenu");
        string line;
        // Stops once a script has called Application.Quit, or at the end of input, where ReadLine
        // gives null; quit is checked first, so no line is read after quitting.
        while (!Player.quit && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    /// <summary>Loads the scene and runs its first frame.</summary>
    public static void Open(string scene)
    {
        // Clears an earlier quit, so Open can start a fresh run after a scene has quit.
        Player.quit = false;
        // Player.Load calls Build, so the callback must be set before the first load.
        Player.Build = Build;
        Player.Load(scene);
        // The first frame runs each Start and then delivers the messages the build queued, such as
        // the ball resting in the cube's trigger.
        Player.Frame();
    }

    /// <summary>Runs one typed command, then one frame.</summary>
    public static void Do(string line)
    {
        // Empty entries are dropped, so repeated spaces are ignored and a blank line gives no
        // words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // Missing arguments show up as IndexOutOfRangeException and unreadable numbers as
            // FormatException; both are caught below.
            switch (words.Length == 0 ? "" : words[0])
            {
                // click names the wired method, not the button, as in click loadtwo.
                case "click": Click(words[1]); break;
                // press and release take a screen point in pixels; the next frame's Fire1 checks
                // see it, and that frame clears both flags.
                case "press": Player.Press(Point(words)); break;
                case "release": Player.Release(Point(words)); break;
                // The message is delivered in the frame that ends this command, and the first
                // name's scripts hear it first.
                case "trigger": Touch(words, "OnTriggerEnter"); break;
                case "collide": Touch(words, "OnCollisionEnter"); break;
                case "part": Touch(words, "OnCollisionExit"); break;
                case "wait":
                    // wait S runs round(S / step) frames in all, counting the frame every command
                    // ends with. For wait 1 that is 59 here plus that one, 60 frames of a sixtieth
                    // of a second. Scaled time moves only by deltaTime, so at timeScale 0 no
                    // Invoke or coroutine comes due.
                    for (int i = 1; i < Math.Round(Number(words[1]) / Player.step); i++)
                    {
                        Player.Frame();
                    }
                    break;
                case "look": Look(); break;
                case "": break;
                default: Player.Say("unknown command: " + line); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            // Only these two exception types are caught, and the frame below still runs after the
            // message.
            Player.Say("incomplete command: " + line);
        }
        // A load the command itself asked for, such as a loader click, is applied before the
        // frame, so that frame runs the new scene's Start.
        Player.End();
        Player.Frame();
    }

    static float Number(string word)
    {
        // Invariant culture, so 2.1 reads with a decimal point on any machine locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static Vector3 Point(string[] words)
    {
        // Screen z stays 0; ScreenPointToRay supplies its own depth.
        return new Vector3(Number(words[1]), Number(words[2]), 0f);
    }

    static GameObject Find(string name)
    {
        // Takes the first match in creation order; a null result has already been reported here.
        GameObject found = Player.objects.FirstOrDefault(o => o.name == name);
        if (found == null)
        {
            Player.Say("no object " + name + " in " + Application.loadedLevelName);
        }
        return found;
    }

    static void Click(string method)
    {
        // With no match, FirstOrDefault gives the default tuple, whose null button is tested next.
        var wired = buttons.FirstOrDefault(b => b.method == method);
        if (wired.button == null)
        {
            Player.Say("no button wired to " + method + " in " + Application.loadedLevelName);
        }
        else if (!wired.button.activeSelf)
        {
            Player.Say("button " + wired.button.name + " is hidden");
        }
        else if (wired.cover != null && wired.cover.activeSelf)
        {
            // A cover blocks only while it is active, so hiding a lock makes its button clickable.
            Player.Say("button " + wired.button.name + " is covered by " + wired.cover.name);
        }
        else
        {
            // Player.Call finds the method by name, private ones included, and does nothing when
            // the target has none.
            Player.Call(wired.target, method);
        }
    }

    /// <summary>B enters A's trigger, collides with A or leaves that collision, if both can touch.</summary>
    static void Touch(string[] words, string message)
    {
        // Both names are looked up first, so each missing one is reported.
        GameObject a = Find(words[1]);
        GameObject b = Find(words[2]);
        // An inactive object, or a missing or disabled collider on either side, stops the whole
        // command; so a bottle whose collider is off cannot be triggered.
        foreach (GameObject o in new[] { a, b }.Where(o => o != null))
        {
            Collider collider = o.GetComponent<Collider>();
            if (!o.activeSelf || collider == null || !collider.enabled)
            {
                Player.Say(o.name + " is not active or has no enabled collider");
                return;
            }
        }
        if (a != null && b != null)
        {
            // Queued for the next frame: a's scripts hear about b, then b's hear about a.
            Player.Touch(a, b, message);
        }
    }

    static void Look()
    {
        Player.Say("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale);
        // These are the first Text and Slider in creation order, which in a level are the score
        // and the slider BuildLevel makes.
        Text score = Player.objects.Select(o => o.GetComponent<Text>()).FirstOrDefault(t => t != null);
        Slider slider = Player.objects.Select(o => o.GetComponent<Slider>()).FirstOrDefault(s => s != null);
        GameObject ball = Player.objects.FirstOrDefault(o => o.name == "Ball");
        // Only a level has a Ball, so the menu skips this line.
        if (ball != null)
        {
            Player.Say(score.text + ", slider " + slider.value.ToString("0.##", CultureInfo.InvariantCulture)
                + ", ball at " + ball.transform.position + " velocity " + ball.GetComponent<Rigidbody>().velocity);
        }
        // A key that is not set reads as 0.
        Player.Say("unlock " + PlayerPrefs.GetInt("unlock") + ", highscore " + PlayerPrefs.GetInt("highscore"));
        Player.Say("active: " + string.Join(", ", Player.objects.Where(o => o.activeSelf).Select(o => o.name)));
    }

    static void Build(string scene)
    {
        // Clears the last scene's wiring, so a click can reach only the scene just built.
        buttons.Clear();
        if (scene == "mainmenu")
        {
            BuildMenu();
        }
        else
        {
            // Player.Load has already set loadedLevel to the name's index in the build list, so
            // level7 builds with 7.
            BuildLevel(Application.loadedLevel);
        }
    }

    /// <summary>
    /// The new GameObject joins Player.objects, so whatever is made here belongs to the scene being
    /// built.
    /// </summary>
    static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        made.SetActive(active);
        return made;
    }

    /// <summary>Sets a script's public field, as the Inspector does.</summary>
    static T Set<T>(MonoBehaviour script, string field, T value)
    {
        // GetField with a name alone finds public fields only; a misspelt name gives null and the
        // SetValue call throws.
        script.GetType().GetField(field).SetValue(script, value);
        // Returning the value lets a call set the field and go on using the object, as in
        // Set(...).AddComponent.
        return value;
    }

    static void Wire(GameObject button, MonoBehaviour target, string method, GameObject cover = null)
    {
        // A null cover means the button can never be covered.
        buttons.Add((button, target, method, cover));
    }

    /// <summary>loadnext with the loading overlay and a button per level, lockN covering button N; the ad buttons.</summary>
    static void BuildMenu()
    {
        // All thirty loaders live on one loadnext, so the level buttons differ only by method
        // name.
        loadnext menu = Make("menu").AddComponent<loadnext>();
        Set(menu, "loading", Make("loading", active: false));
        for (int n = 1; n <= loaders.Length; n++)
        {
            GameObject button = Make("button" + n);
            // Button n calls loaders[n - 1]. Button 3, for example, calls loadthree and is covered
            // by lock3, which also goes into loadnext's lock3 field. Button 1 has no lock, and
            // every lock starts active.
            Wire(button, menu, loaders[n - 1], n == 1 ? null : Set(menu, "lock" + n, Make("lock" + n)));
        }
        buttonFunctions ads = Make("ads").AddComponent<buttonFunctions>();
        // Player.Prefab keeps admobInt out of the scene, so only the copies Instantiate makes
        // appear in Player.objects.
        ads.admobInt = Player.Prefab("admobInt");
        // DeclaredOnly leaves out inherited public methods, so each button is named after one of
        // buttonFunctions' own methods and wired to it.
        foreach (MethodInfo handler in typeof(buttonFunctions).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Wire(Make(handler.Name), ads, handler.Name);
        }
    }

    /// <summary>
    /// The one level layout: the ball resting in the cube's trigger, five bottles, three bombs, five
    /// shields, the effects, panels and buttons. Screen point (x, y) is world (x/100, y/100).
    /// </summary>
    static void BuildLevel(int level)
    {
        Make("Main Camera", z: -10f).AddComponent<Camera>().gameObject.tag = "MainCamera";
        // The ball, the cube and the spawn point all start at world (2, 1, 0), so a press at
        // screen (200, 100) lands on the ball and the ball begins on spawn.
        GameObject ball = Make("Ball", 2f, 1f);
        ball.tag = "Player";
        ball.layer = LayerMask.NameToLayer("Water");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        AudioSource sound = ball.AddComponent<AudioSource>();
        throwball4 game = ball.AddComponent<throwball4>();
        GameObject cube = Make("cube", 2f, 1f);
        cube.AddComponent<BoxCollider>();
        instan spawner = cube.AddComponent<instan>();
        Transform spawn = Make("spawn", 2f, 1f).transform;
        GameObject img = Make("img", active: false);
        spawner.aud1 = cube.AddComponent<AudioSource>();
        spawner.glassbreak = new AudioClip("glassbreak");
        spawner.stone = Player.Prefab("stone");
        spawner.spawnpoint = spawn;
        spawner.img = img;

        game.cube = cube;
        game.CurrentPlayer = ball;
        game.aud = sound;
        game.Spwan = spawn;
        // Spwan and SpwanPoint get the same spawn transform.
        game.SpwanPoint = spawn;
        game.img = img;
        foreach (string clip in new[] { "glassbreak", "timeup", "bombsound", "shieldbreak", "levelup", "throw1" })
        {
            // Each clip goes to the throwball4 field of the same name.
            Set(game, clip, new AudioClip(clip));
        }
        for (int i = 1; i <= 5; i++)
        {
            // Bottle i is named by its number alone and stands at (i, 5, 10), so trigger Ball 3
            // names bottle 3; its glass is on the same spot and starts hidden.
            GameObject bottle = Set(game, "bottle" + i, Make(i.ToString(), i, 5f, 10f));
            // The bottles are tagged lower-case player, which differs from the ball's Player.
            bottle.tag = "player";
            bottle.AddComponent<BoxCollider>();
            bottle.AddComponent<Animator>().enabled = false;
            GameObject shield = Set(game, "shield" + i, Make("shield" + i, i, 4f, 9f));
            shield.tag = "shield";
            shield.AddComponent<Collider>();
            Set(game, "arrow" + i, Make("arrow" + i, i, 6f, 10f, active: i == 1));
            Set(game, "glass" + i, Make("glass" + i, i, 5f, 10f, active: false));
        }
        for (int i = 1; i <= 3; i++)
        {
            // Bombs stand between the bottles, at x 1.5, 2.5 and 3.5; Set returns the bomb, so its
            // collider is added in the same step.
            Set(game, "bomb" + i, Make("Bomb" + i, i + 0.5f, 5f, 10f)).AddComponent<BoxCollider>();
            Set(game, "explosion" + i, Make("explosion" + i, i + 0.5f, 5f, 10f, active: false));
        }
        game.star = Make("star", active: false);
        foreach (string panel in new[] { "gameover", "levelpanel", "pausepanel" })
        {
            // The panels are made active.
            Set(game, panel, Make(panel));
        }
        game.obj = Make("score").AddComponent<Text>();
        game.slide = Make("slider").AddComponent<Slider>();
        game.pause = Make("pause");
        game.resume = Make("resume");
        Wire(game.pause, game, "pausee");
        Wire(game.resume, game, "Resumee");
        // The level panel's buttons: the next level's loader, and the ways back.
        if (level < loaders.Length)
        {
            // loaders counts from 0, so loaders[level] is the following level's loader: level 1
            // gets loadtwo, and level 30 gets no next button. It is wired to throwball4, so the
            // method of that name on throwball4 runs.
            Wire(Make("next"), game, loaders[level]);
        }
        foreach (string method in new[] { "restartwin", "restart", "main", "quit" })
        {
            // Each button is named after the method it calls.
            Wire(Make(method), game, method);
        }
        // The ball rests inside the cube's trigger, so physics reports it once scripts have started.
        Player.Touch(cube, ball, "OnTriggerEnter");
    }
}
