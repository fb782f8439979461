/*
 * Runs the game from a text console. Main sets the invariant culture so numbers parse and print
 * with a dot, and Start loads the chosen scene and runs one frame. Each input line then goes to
 * Run, until input ends or the engine reports a quit. Run turns a command into engine input, or
 * into a call to a handler in Scenes.Handlers, advances frames through Frames and returns the text
 * to print. Malformed commands give the help text.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player: Unity's part. It loads a scene (menu unless one is named), then reads one command a
/// line and runs the frames it asks for; Debug.Log lines print as they come.
/// </summary>
public static class Program
{
    public const string Help = "commands: press NAME [ARG] | select NAME INDEX | type NAME TEXT | key up|down|left|right | click X Y | " +
                               "scroll +1|-1 | touch ID X Y [ID X Y ...] | release [ID] | frames N | wait SECONDS | show | quit";

    public static void Main(string[] args)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start(args.Length > 0 ? args[0] : "menu");
        Console.WriteLine(Help);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    public static void Start(string scene)
    {
        // A null cell prefab means Register has not run yet, so repeated Start calls register the
        // prefabs and scenes only once.
        if (Resources.Load("Prefabs/Cell") == null) Scenes.Register();
        Engine.LoadSceneNow(scene);
        Engine.Frame();
    }

    /// <summary>Runs one command; returns what it shows.</summary>
    public static string Run(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        // Parsing is deferred to each use: a missing word throws IndexOutOfRangeException and a
        // bad number FormatException, both caught below and answered with Help.
        Func<int, float> number = i => float.Parse(words[i], CultureInfo.InvariantCulture);
        try
        {
            switch (words[0])
            {
                case "press":
                case "select":
                case "type":
                    var target = GameObject.Find(words[1]);
                    var button = target == null ? null : target.GetComponent<Selectable>();
                    // The command fires only if the named object exists and has an interactable,
                    // enabled Selectable, and the current scene registered a handler under that
                    // name; a locked level button answers "level3 cannot be used now".
                    if (button == null || !button.interactable || !button.enabled || !Scenes.Handlers.ContainsKey(words[1])) return words[1] + " cannot be used now";
                    // Every word after the name becomes the argument, so "type session ab cd"
                    // passes "ab cd"; a bare press passes an empty string.
                    Scenes.Handlers[words[1]](string.Join(" ", words.Skip(2)));
                    return Frames(1);
                case "key":
                    // "key up" becomes KeyCode.UpArrow, matched without regard to case; an unknown
                    // direction throws ArgumentException and returns Help.
                    Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1] + "Arrow", true));
                    return Frames(1);
                case "click":
                    Engine.Click(number(1), number(2));
                    return Frames(1);
                case "scroll":
                    // Each step is scaled by 0.1, so "scroll -1" sends -0.1.
                    Engine.Scroll(number(1) * 0.1f);
                    return Frames(1);
                case "touch":
                    // Reads id, x, y triples and drops an incomplete trailing one: "touch 1 10 20
                    // 2 5" touches only id 1.
                    for (var i = 1; i + 2 < words.Length; i += 3) Engine.Touch(int.Parse(words[i]), number(i + 1), number(i + 2));
                    return Frames(1);
                case "release":
                    if (words.Length > 1) Engine.Release(int.Parse(words[1]));
                    else Engine.ReleaseAll();
                    return Frames(1);
                case "frames":
                    return Frames(int.Parse(words[1]));
                case "wait":
                    // Rounds seconds up to whole frames: "wait 1.1" with a deltaTime of 0.25 runs
                    // 5 frames (4.4 rounded up).
                    return Frames((int)Math.Ceiling(number(1) / Time.deltaTime));
                case "show":
                    return View.Show();
                case "quit":
                    Application.Quit();
                    return "";
                default:
                    return Help;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            return Help;
        }
    }

    static string Frames(int count)
    {
        // The quit request is checked before each frame, so frames stop as soon as one is made.
        for (var i = 0; i < count && !Engine.QuitRequested; i++) Engine.Frame();
        return "";
    }
}
