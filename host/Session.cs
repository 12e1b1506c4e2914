// A play session: the project settings, prefabs and scenes registered, the first scene loaded,
// then typed commands (listed in the README) run against it. Used by Program and by the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class Session
{
    // The default seed is fixed (1), so that a run without --seed is the same every time.
    public const int DefaultSeed = 1;

    /// <summary>
    /// Application.logMessageReceived is static, so the handler writes into the session that was
    /// last constructed or last ran.
    /// </summary>
    static Session current;
    readonly StringBuilder output = new StringBuilder();

    // True after `quit` or once the game has called Application.Quit.
    public bool Ended { get; private set; }

    public Session(string scene = "TitleScene", int seed = DefaultSeed)
    {
        // The host is reset first, so layers, prefabs and scenes register into an empty host.
        EngineHost.Reset();
        current = this;
        // Removing before adding keeps exactly one subscription however many sessions are created,
        // since OnLog is static.
        Application.logMessageReceived -= OnLog;
        Application.logMessageReceived += OnLog;
        // Seeded before prefabs and the scene load, so any randomness during loading repeats for
        // the same seed.
        Random.InitState(seed);
        Prefabs.SetLayers();
        new Scenes(new Prefabs());
        EngineHost.LoadScene(scene);
        // The player shows the scene's first frame (Start, one Update) before any input.
        EngineHost.Frame();
    }

    /// <summary>
    /// Warnings print as "log:" and every other type as "error:". Only exceptions get their first
    /// stack frame appended.
    /// </summary>
    static void OnLog(string condition, string stackTrace, LogType type)
    {
        if (current == null)
        {
            return;
        }
        if (type == LogType.Warning)
        {
            current.output.Append("log: ").Append(condition).Append('\n');
            return;
        }
        current.output.Append("error: ").Append(condition);
        string where = FirstFrame(stackTrace);
        if (type == LogType.Exception && where.Length > 0)
        {
            current.output.Append(" (at ").Append(where).Append(')');
        }
        current.output.Append('\n');
    }

    /// <summary>
    /// Worked example: "at Foo.Bar () in /a/b.cs:12" becomes "Foo.Bar ()". A null or empty trace
    /// gives "".
    /// </summary>
    static string FirstFrame(string stackTrace)
    {
        if (string.IsNullOrEmpty(stackTrace))
        {
            return "";
        }
        string line = stackTrace.Trim().Split('\n')[0].Trim();
        if (line.StartsWith("at "))
        {
            line = line.Substring(3);
        }
        int file = line.IndexOf(" in ", StringComparison.Ordinal);
        return file >= 0 ? line.Substring(0, file) : line;
    }

    // Runs the command lines, one a line ('#' starts a comment), and returns everything printed
    // since the last call (the first call also returns what the first scene's load printed).
    public string Run(string commands)
    {
        current = this;
        foreach (string raw in commands.Replace("\r", "").Split('\n'))
        {
            if (Ended)
            {
                break;
            }
            // A '#' anywhere ends the command, so no command argument can contain '#'.
            int hash = raw.IndexOf('#');
            string line = (hash >= 0 ? raw.Substring(0, hash) : raw).Trim();
            if (line.Length == 0)
            {
                continue;
            }
            // Each command is echoed, so the returned text reads as a transcript.
            output.Append("> ").Append(line).Append('\n');
            try
            {
                Command(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (CommandException e)
            {
                output.Append("error: ").Append(e.Message).Append('\n');
            }
            catch (Exception e)
            {
                output.Append("error: ").Append(e.GetType().Name).Append(": ").Append(e.Message).Append('\n');
            }
            // Checked after every line, so commands after the game quits are skipped by the Ended
            // check.
            if (EngineHost.QuitRequested)
            {
                Ended = true;
            }
        }
        string text = output.ToString();
        output.Clear();
        return text;
    }

    void Command(string[] words)
    {
        // words is never empty here, because Run skips blank lines. A missing argument throws
        // IndexOutOfRangeException, which Run prints as an error.
        switch (words[0])
        {
            case "show":
                output.Append(ScreenView.Show());
                break;
            case "wait":
                // Seconds become frames at 0.02 s each: "wait 1" runs 50 frames and "wait 0.5"
                // runs 25. The invariant culture makes "0.5" parse the same in every locale.
                int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / 0.02f);
                for (int i = 0; i < frames && !EngineHost.QuitRequested; i++)
                {
                    EngineHost.Frame();
                }
                break;
            case "click":
                Click(Rest(words, 1));
                break;
            case "key":
                // Parsing ignores case, so "space" and "Space" both work. A name that is not a
                // KeyCode throws.
                EngineHost.PressKey(Enum.Parse<KeyCode>(words[1], true));
                EngineHost.Frame();
                break;
            case "hover":
                EngineHost.Pointer = HoverTarget(words);
                EngineHost.Frame();
                break;
            case "press":
            case "release":
                EngineHost.SetMouseButton(int.Parse(words[1]), words[0] == "press");
                EngineHost.Frame();
                break;
            case "send":
                Send(words);
                EngineHost.Frame();
                break;
            case "quit":
                Ended = true;
                break;
            default:
                throw new CommandException("unknown command " + words[0]);
        }
    }

    static string Rest(string[] words, int from)
    {
        return string.Join(" ", words, from, words.Length - from);
    }

    // The first active object of that name, depth first in creation order.
    static GameObject Find(string name, Func<GameObject, bool> accept = null)
    {
        foreach (KeyValuePair<string, GameObject> pair in ScreenView.ActiveObjects())
        {
            if (pair.Value.name == name && (accept == null || accept(pair.Value)))
            {
                return pair.Value;
            }
        }
        return null;
    }

    void Click(string name)
    {
        // Disabled buttons and objects without a Button are passed over, so a later enabled button
        // with the same name can still be found.
        GameObject target = Find(name, go => go.GetComponent<UnityEngine.UI.Button>() != null
            && go.GetComponent<UnityEngine.UI.Button>().enabled);
        if (target == null)
        {
            throw new CommandException("no active button " + name);
        }
        target.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        // One frame after the click lets the handler's effects show.
        EngineHost.Frame();
    }

    /// <summary>
    /// Accepted forms are "hover none" (clears the pointer), "hover tile R C", "hover card N", and
    /// otherwise an object name that may contain spaces. Out-of-range indices throw.
    /// </summary>
    GameObject HoverTarget(string[] words)
    {
        if (words.Length == 2 && words[1] == "none")
        {
            return null;
        }
        if (words.Length == 4 && words[1] == "tile")
        {
            StageManager stage = Object.FindObjectOfType<StageManager>();
            if (stage == null || stage.stages.Count == 0)
            {
                throw new CommandException("no stage in this scene");
            }
            return stage.GetCurrStage().tiles[int.Parse(words[2]), int.Parse(words[3])].gameObject;
        }
        if (words.Length == 3 && words[1] == "card")
        {
            DeckManager deck = Object.FindObjectOfType<DeckManager>();
            if (deck == null)
            {
                throw new CommandException("no hand in this scene");
            }
            return deck.myCards[int.Parse(words[2])].gameObject;
        }
        string name = Rest(words, 1);
        GameObject target = Find(name);
        if (target == null)
        {
            throw new CommandException("no active object " + name);
        }
        return target;
    }

    // SendMessage; it converts the argument to the parameter type of the method it names.
    void Send(string[] words)
    {
        GameObject target = Find(words[1]);
        if (target == null)
        {
            throw new CommandException("no active object " + words[1]);
        }
        if (words.Length < 4)
        {
            target.SendMessage(words[2]);
            return;
        }
        // The argument is the rest of the words joined by single spaces.
        target.SendMessage(words[2], Rest(words, 3));
    }
}

// A command that cannot be carried out (unknown command, no such object): printed as "error: ...".
public class CommandException : Exception
{
    public CommandException(string message) : base(message)
    {
    }
}
