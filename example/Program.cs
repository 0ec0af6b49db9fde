// The host's part that the Unity engine would do on the phone: it runs frames at 60 a second and
// turns typed commands, one a line, into clicks, touches, tilts and the back key. A click, a touch
// and the back key each run one frame, as a finger on the phone takes at least one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Reads commands from standard input, one a line, runs each against the scene that Scene.Build
/// makes, and writes out what each returns. Do checks a line against the commands table, then Run
/// carries it out: it sets the static Input fields, calls button or pointer handlers directly, and
/// advances Engine frames. The win and fail flags are read after the command has run. won and
/// failed keep their values between commands, so each outcome prints once until Start resets them.
/// A bad name or number comes back as a message and does not stop the loop.
/// </summary>
public static class Program
{
    /// <summary>Each command's name and how many words follow it.</summary>
    static readonly Dictionary<string, int> commands = new Dictionary<string, int>
    {
        ["click"] = 1, ["down"] = 3, ["up"] = 3, ["move"] = 2, ["enter"] = 1, ["exit"] = 1,
        ["tilt"] = 1, ["back"] = 0, ["wait"] = 1, ["show"] = 1,
    };

    /// <summary>
    /// Records whether win or fail has already been printed; Said sets it the first time the game's
    /// flag is seen on.
    /// </summary>
    static bool won, failed;

    static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Do(line));
        }
    }

    public static void Start()
    {
        // Reset before the scene is rebuilt, so a fresh start reports win and fail again.
        won = failed = false;
        Scene.Build();
    }

    /// <summary>Runs one command and returns what it prints: its own line, then win or fail the
    /// first time that flag turns on.</summary>
    public static string Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
        {
            return "";
        }
        // The word count must match exactly: "down btn 10" has three words where four are needed,
        // so it is rejected.
        if (!commands.TryGetValue(w[0], out int count) || w.Length != count + 1)
        {
            return "unknown command: " + line + "\n";
        }
        try
        {
            // Run is evaluated first, so the flags are read after the frames it ran.
            return Run(w) + Said(ref won, gameController.instance.isWin, "win") + Said(ref failed, gameController.instance.isFail, "fail");
        }
        catch (CommandError e)
        {
            return e.Message + "\n";
        }
    }

    static string Run(string[] w)
    {
        switch (w[0])
        {
            case "click":
                (Visible(w[1]).GetComponent<Button>() ?? throw new CommandError(w[1] + " is no button")).onClick.Invoke();
                return Frames(1);
            case "down":
            case "up":
                // Scripts that poll Input in Update see this position and the down or up flag
                // during the next frame.
                Input.mousePosition = new Vector3(Number(w[2]), Number(w[3]));
                Input.mouseDown = w[0] == "down";
                Input.mouseUp = w[0] == "up";
                // A name of "-" sends no handler calls; only the polled input changes.
                if (w[1] != "-" && Input.mouseDown)
                {
                    Handlers<IPointerDownHandler>(w[1]).ForEach(h => h.OnPointerDown(new PointerEventData()));
                }
                if (w[1] != "-" && Input.mouseUp)
                {
                    Handlers<IPointerUpHandler>(w[1]).ForEach(h => h.OnPointerUp(new PointerEventData()));
                }
                return Frames(1);
            case "move":
                Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]));
                // No frame runs, so the new position is first seen by the next command that runs
                // frames.
                return "";
            case "enter":
                Handlers<IPointerEnterHandler>(w[1]).ForEach(h => h.OnPointerEnter(new PointerEventData()));
                return Frames(1);
            case "exit":
                Handlers<IPointerExitHandler>(w[1]).ForEach(h => h.OnPointerExit(new PointerEventData()));
                return Frames(1);
            case "tilt":
                // Only x is set, and the value stays until the next tilt.
                Input.acceleration = new Vector3(Number(w[1]), 0);
                return "";
            case "back":
                // Frame clears keysDown, so Escape lasts only for this one frame.
                Input.keysDown.Add(KeyCode.Escape);
                return Frames(1);
            case "wait":
                // Seconds become frames at 60 a second: "wait 0.5" runs 30 frames, and "wait 0.01"
                // rounds 0.6 up to 1.
                return Frames((int)Math.Round(Number(w[1]) * 60));
            default:
                // Only "show" reaches here, because Do rejects every name missing from the table.
                return Show(Find(w[1]));
        }
    }

    static string Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
        return "";
    }

    static string Said(ref bool said, bool on, string word)
    {
        if (!on || said)
        {
            return "";
        }
        said = true;
        return word + "\n";
    }

    static string Show(GameObject g)
    {
        // Only the first kind found is shown, checked in the order Image, Text, Renderer.
        string what = g.GetComponent<Image>() is Image image ? " sprite=" + image.sprite?.name
            : g.GetComponent<Text>() is Text text ? " text=" + text.text
            : g.GetComponent<Renderer>() is Renderer renderer ? " offset=" + renderer.material.textureOffset : "";
        return g.name + " active=" + g.activeInHierarchy + " position=" + g.transform.position + " angles=" + g.transform.eulerAngles + what + "\n";
    }

    static GameObject Find(string name)
    {
        // The last object made with this name wins, so a newer copy hides older ones.
        return GameObject.all.LastOrDefault(g => g.name == name) ?? throw new CommandError("no object " + name);
    }

    /// <summary>Only what is shown on screen can be touched.</summary>
    static GameObject Visible(string name)
    {
        GameObject g = Find(name);
        // activeInHierarchy is used, so a hidden parent also hides its children.
        return g.activeInHierarchy ? g : throw new CommandError(name + " is hidden");
    }

    static List<T> Handlers<T>(string name)
    {
        // Only enabled Behaviour components count; a disabled script gets no pointer calls.
        return Visible(name).components.Where(c => c is T && c is Behaviour b && b.enabled).Cast<T>().ToList();
    }

    static float Number(string word)
    {
        // The invariant culture makes "0.5" parse the same on any locale.
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : throw new CommandError("not a number: " + word);
    }

    class CommandError : Exception
    {
        public CommandError(string message) : base(message)
        {
        }
    }
}
