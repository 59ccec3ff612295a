// The start: plays the engine's part: builds the scenes (blank placeholder art), runs frames, passes
// on keys and touches, and reports what the physics would. One command a line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads standard input a line at a time, treats the first word as a command and the second as its
/// argument, and turns each into frames, messages to _GM, input flags or reported contacts.
/// Engine.build points at Build, which the frame that ends a load calls to fill the new scene and
/// to reset the static fields that later commands use. The game commands therefore need a built
/// Game scene.
/// </summary>
public static class Program
{
    /// <summary>
    /// Reset by Build: gm and state on every load, the rest only for Game, so in other scenes they
    /// keep the last Game scene's objects.
    /// </summary>
    private static GameObject gm, player;
    private static StateManager state;
    private static Button share;
    private static Camera view;
    private static AudioSource audio;

    public static void Main(string[] args)
    {
        Application.isEditor = !args.Contains("device");
        // A fixed seed makes every Random.Range draw, and so each run's output, repeat.
        UnityEngine.Random.InitState(1);
        Engine.build = Build;
        // Only queues the load; Menu is built at the end of the next Frame, which needs build set
        // just above.
        Application.LoadLevel("Menu");
        // One frame loads the scene, the next wakes it.
        Engine.Frame();
        Engine.Frame();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Runs of spaces collapse; an empty line gives no words, so the null command falls to
            // the default case.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // Words past the second are ignored, and a missing argument arrives as null, so
                // int.Parse or float.Parse throws and the catch below reports it.
                Command(words.FirstOrDefault(), words.ElementAtOrDefault(1));
            }
            catch (Exception e)
            {
                // Messages reach scripts through reflection, which wraps their exceptions, so the
                // inner one carries the script's own message.
                Console.WriteLine("failed: " + (e.InnerException ?? e).Message);
            }
        }
    }

    private static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.transform.SetParent(parent?.transform);
        made.SetActive(active);
        return made;
    }

    private static GameObject Body(GameObject body, int layer, bool trigger)
    {
        body.layer = layer;
        body.AddComponent<Collider2D>().isTrigger = trigger;
        return body;
    }

    /// <summary>
    /// Runs from Frame after the old scene's objects are cleared; every scene gets _GM with Fading
    /// and Buttons, only "Game" gets the rest, and state stays null elsewhere so Show skips the
    /// game part.
    /// </summary>
    private static void Build(string level)
    {
        gm = Make("_GM");
        gm.AddComponent<Fading>();
        Buttons buttons = gm.AddComponent<Buttons>();
        state = null;
        if (level != "Game")
        {
            return;
        }
        state = gm.AddComponent<StateManager>();
        GameObject canvas = Make("Canvas");
        canvas.AddComponent<ScoreManager>();
        Make("text1", canvas).AddComponent<Text>();
        buttons.pause = Make("pause panel", canvas, false);
        buttons.confirm = Make("confirm", canvas, false);
        state.over = Make("over", canvas, false);
        // Under the inactive over panel, so it is inactive in the hierarchy until over is shown;
        // Command passes this button with every message.
        share = Make("share", state.over).AddComponent<Button>();
        state.pause = Make("pause button", canvas);
        state.fall = Make("fall", null, false);
        state.cracked = Make("cracked", null, false);
        state.img1 = Make("img1", canvas, false);
        state.img1.AddComponent<Animation>().clip = new AnimationClip { length = 0.5f };
        state.guitxt = Make("guitxt").AddComponent<GUIText>();
        state.turbo = Make("turbo", null, false);
        state.turbo.AddComponent<Animator>();
        player = Make("Player");
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Player>();
        // Layer 14 meets the rocks' layer 10 unless that pair is ignored, which Report checks and
        // Show prints.
        state.stickman = Body(Make("stickman", player), 14, false);
        state.stickman.tag = "stickman";
        state.stickman.AddComponent<OnCol>();
        state.board = Body(Make("board", player), 15, false);
        state.board.AddComponent<OnColBoard>();
        GameObject main = Make("Main Camera");
        main.tag = "MainCamera";
        main.AddComponent<Camera>();
        main.transform.position = new Vector3(0, 0, -10);
        GameObject screenshot = Make("screenshot camera");
        screenshot.AddComponent<Camera>().enabled = false;
        screenshot.AddComponent<Screenshot>();
        GameObject viewport = Make("viewport camera");
        view = viewport.AddComponent<Camera>();
        UIViewport anchors = viewport.AddComponent<UIViewport>();
        anchors.topLeft = Make("top left", state.over).transform;
        anchors.topLeft.position = new Vector3(-4, 2, 0);
        anchors.bottomRight = Make("bottom right", state.over).transform;
        anchors.bottomRight.position = new Vector3(4, -2, 0);
        GameObject generator = Make("generator");
        generator.transform.position = new Vector3(10, 0, 0);
        Generate generate = generator.AddComponent<Generate>();
        // The inactive parent keeps the templates out of Find results and frames; a copy made by
        // Instantiate has no parent and its own active flag is true, so it is live.
        GameObject prefabs = Make("prefabs", null, false);
        generate.rocks = Body(Make("rock", prefabs), 10, false);
        generate.rocks.tag = "rock";
        generate.rocks.AddComponent<Obstacle>();
        // Each rock copy carries this trigger child, which pass reports on.
        Body(Make("gate", generate.rocks), 0, true).AddComponent<ScoreAdd>();
        generate.pickable = Body(Make("pickable", prefabs), 0, true);
        generate.pickable.tag = "pickable";
        generate.pickable.AddComponent<Pickable>();
        generate.pickable.AddComponent<Obstacle>();
        GameObject wall = Body(Make("left wall"), 0, true);
        wall.transform.position = new Vector3(-10, 0, 0);
        wall.AddComponent<Kill>();
        GameObject sound = Make("audio");
        audio = sound.AddComponent<AudioSource>();
        sound.AddComponent<AudioManager>().clips = new[] { new AudioClip { name = "jump" }, new AudioClip { name = "crash" } };
    }

    /// <summary>
    /// Leftmost active object with the tag, or null; rocks at x 3 and -2 give the one at -2.
    /// </summary>
    private static GameObject First(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).OrderBy(o => o.transform.position.x).FirstOrDefault();
    }

    private static void Command(string command, string argument)
    {
        switch (command)
        {
            case "play":
            case "exit":
            case "quit":
            case "yes":
            case "no":
            case "pause":
            case "unpause":
            case "share":
                // For example yes sends Yes to every script on _GM; a method with a parameter
                // receives the share button, one without is called bare, and a script lacking it
                // is skipped.
                gm.SendMessage(char.ToUpper(command[0]) + command.Substring(1), share);
                break;
            case "space":
                // Down for one frame only, since Frame clears it at its end.
                Input.keyDown = "space";
                Engine.Frame();
                break;
            case "touch":
                // No frame runs here; the next frame sees each newly counted touch as Began and
                // later frames see it as Stationary, so touch 1 then wait gives one Began.
                Input.touchCount = int.Parse(argument);
                break;
            case "wait":
                // Seconds times the frame rate, rounded: 0.5 at 60 gives 30 frames; a rate of zero
                // or below, such as the default -1, gives none.
                for (int i = (int) Math.Round(float.Parse(argument) * Application.targetFrameRate); i > 0; i--)
                {
                    Engine.Frame();
                }
                break;
            case "pass":
            case "hit":
            case "edge":
            case "pick":
                // The leftmost rock, or pickable, meets or leaves what the command names.
                string tag = command == "pick" ? "pickable" : "rock";
                GameObject found = First(tag);
                if (found == null)
                {
                    Console.WriteLine("no " + tag + " on screen");
                    break;
                }
                // edge pairs the rock with the left wall, pick and stickman with the stickman,
                // board with the board; any other argument leaves null, Report throws and the loop
                // prints failed.
                GameObject other = command == "edge" ? GameObject.Find("left wall") : command == "pick" || argument == "stickman" ? state.stickman : argument == "board" ? state.board : null;
                // pass reports the gate parting from the other object, so trigger exit messages;
                // every other command reports an entering contact.
                Engine.Report(command == "pass" ? found.transform.Find("gate").gameObject : found, other, command != "pass");
                break;
            case "sound":
                AudioManager.Instance.play(int.Parse(argument));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + command);
                break;
        }
    }

    private static void Show()
    {
        Buttons buttons = gm.GetComponent<Buttons>();
        string line = $"level {Application.loadedLevelName}; fps {Application.targetFrameRate}; fade {gm.GetComponent<Fading>().alpha:0.00}; "
            + $"time {Time.timeScale}; stop {Player.stop}; banner loaded {buttons.bannerView.Client.loaded} shown {buttons.bannerView.Client.shown}; "
            + $"best {PlayerPrefs.GetInt("Score")}; quit {Application.hasQuit}";
        // True only in the Game scene, where every object read below exists.
        if (state != null)
        {
            line += $"; {ScoreManager.txt.text}; text {state.guitxt.text?.Replace(Environment.NewLine, " ")}; pause {buttons.pause.activeSelf}; "
                + $"confirm {buttons.confirm.activeSelf}; over {state.over.activeSelf}; stickman {state.stickman.activeSelf}; cracked {state.cracked.activeSelf}; "
                + $"rocks {GameObject.FindGameObjectsWithTag("rock").Length}; first {First("rock")?.transform.position}; pickables {GameObject.FindGameObjectsWithTag("pickable").Length}; "
                + $"ignored {Physics2D.GetIgnoreLayerCollision(14, 10)}; turbo {state.turbo.activeSelf} start {StateManager.turb.GetBool("start")} finish {StateManager.turb.GetBool("finish")}; "
                + $"shots {Screenshot.cam.renderedFrames}; viewport {view.enabled} {view.rect} {view.orthographicSize}; "
                + $"velocity {player.GetComponent<Rigidbody2D>().velocity}; clip {audio.played?.name}; share {share.interactable}";
        }
        Console.WriteLine(line + "; banners " + GoogleMobileAds.Api.BannerClient.live);
    }
}
