/*
 * Drives the game from text. Main starts a GameServer on port 0, builds the scene with the port
 * the server reports, and then alternates between reading one command from standard input and
 * running a burst of frames, so that the game and the server's replies advance between commands.
 * Run handles the fixed commands and passes any other line to Call, which reaches game members
 * through reflection. Call uses Parse to turn words into arguments and Print to show results. Show
 * and Describe print the visible state, and the server is stopped once input ends or quit is read.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using LanleFen.Network;
using Server;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's start, which plays Unity's part: it starts the game server stand-in on loopback,
/// builds the scene, runs frames and reads commands, one a line (README.md lists them).
/// </summary>
public static class Program
{
    /// <summary>
    /// Static so that Run can stop it or send through it, and restart can rebuild the scene with
    /// its port.
    /// </summary>
    static GameServer server;

    public static void Main()
    {
        server = new GameServer(0);
        ExampleScene.Build(server.Port);
        Frames();
        string line;
        // A null line means input has ended. The line is trimmed for this check and for Run, while
        // the echo and the error message show it as typed.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (Console.IsInputRedirected)
            {
                // The line is echoed only when input comes from a file or pipe, so that a
                // transcript shows each command beside its output.
                Console.WriteLine("> " + line);
            }
            try
            {
                Run(line.Trim());
            }
            catch (Exception e)
            {
                // A member called through reflection has its exception wrapped, so the inner
                // message is printed. The loop goes on after any failure, and frames still run.
                Console.WriteLine("? cannot do \"" + line + "\": " + (e.InnerException ?? e).Message);
            }
            Frames();
        }
        server.Stop();
    }

    /// <summary>Frames for a short real time, so that the server's answers arrive.</summary>
    static void Frames()
    {
        // Ten steps of 0.02 simulated seconds, 0.2 in all, over about 200 ms of real sleep.
        for (int i = 0; i < 10; i++)
        {
            UnityHost.Step(0.02f);
            Thread.Sleep(20);
        }
    }

    static void Run(string line)
    {
        // A line splits into at most three words, the third keeping the rest of the line with its
        // spaces: server login {"a": 1} gives server, login and {"a": 1}. An empty line gives no
        // words.
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? string.Empty : words[0])
        {
            case "":
                return;
            case "show":
                Show();
                return;
            case "wait":
                // The limit is parsed again on each pass, so wait 1 runs about ten steps of 0.1
                // simulated seconds.
                for (float time = 0; time < float.Parse(words[1], CultureInfo.InvariantCulture); time += 0.1f)
                {
                    UnityHost.Step(0.1f);
                    Thread.Sleep(5);
                }
                return;
            case "click":
                UnityHost.mousePosition = new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
                // The button is held down for one 0.02 step and then released.
                UnityHost.mouseButton = true;
                UnityHost.Step(0.02f);
                UnityHost.mouseButton = false;
                return;
            case "key":
                // Only the key is set here. The frames that follow each command let the game read
                // it.
                UnityHost.keyDown = Enum.Parse<KeyCode>(words[1]);
                return;
            case "type":
                // The first object with that name is used. If no text is given, the field is
                // emptied.
                UnityHost.Objects.First(o => o.name == words[1]).GetComponent<InputField>().text = words.Length > 2 ? words[2] : string.Empty;
                return;
            case "server":
                if (words[1] == "stop")
                {
                    server.Stop();
                }
                else
                {
                    // Without a payload, the message is sent with the empty JSON object.
                    server.Send(words[1], words.Length > 2 ? words[2] : "{}");
                }
                return;
            case "pref":
                PlayerPrefs.SetString(words[1], words[2]);
                return;
            case "restart":
                // The game quits and starts again, logged out; PlayerPrefs, static fields and the server stay.
                UnityHost.Reset();
                OnlineCache.isLoged = false;
                ExampleScene.Build(server.Port);
                return;
        }
        // Any other command is read as a target and a member. A one-word line makes words[1]
        // throw, and Main reports the error.
        Call(words[0], words[1], words.Length > 2 ? words[2] : string.Empty);
    }

    /// <summary>
    /// A public member of a component on the named object, or a static one of the game's type of
    /// that name: a method is called and its result printed; a field or property is set from the
    /// argument, or printed without one; a field such as Button.onClick is invoked.
    /// </summary>
    static void Call(string target, string memberName, string args)
    {
        // A scene object wins over a game type of the same name. Types in the assembly of Player
        // are searched only when no object has that name, and then only their static members.
        var gameObject = UnityHost.Objects.FirstOrDefault(o => o.name == target);
        var owners = gameObject != null
            ? gameObject.Components.Select(c => (type: c.GetType(), owner: (object)c, flags: BindingFlags.Public | BindingFlags.Instance))
            : typeof(Player).Assembly.GetTypes().Where(t => t.Name == target).Select(t => (type: t, owner: (object)null, flags: BindingFlags.Public | BindingFlags.Static));
        var given = args.Length == 0 ? new string[0] : args.Split(' ');
        foreach (var (type, owner, flags) in owners)
        {
            // A method fits when it takes no more parameters than there are words. A parameterless
            // method fits only when no words were given.
            var methods = type.GetMethods(flags).Where(m => m.Name == memberName && m.GetParameters().Length <= given.Length
                && (m.GetParameters().Length > 0 || given.Length == 0));
            // The method with the most parameters is tried first, so with the words a b, an
            // overload with two parameters is tried before an overload with one.
            foreach (var method in methods.OrderByDescending(m => m.GetParameters().Length))
            {
                // With the words a b c d and a method of two parameters, the first parameter gets
                // a b c and the second gets d.
                var parameters = method.GetParameters();
                // The first argument takes the words that the others leave, such as JSON with spaces.
                var words = parameters.Select((p, i) => i == 0 ? string.Join(' ', given.Take(given.Length - parameters.Length + 1)) : given[given.Length - parameters.Length + i]);
                object[] values;
                try
                {
                    values = words.Zip(parameters, (word, p) => Parse(word, p.ParameterType)).ToArray();
                }
                catch (Exception)
                {
                    // If a word fails to parse, the next overload is tried. Once no method fits,
                    // the fields and properties of this type are tried.
                    continue;
                }
                var result = method.Invoke(owner, values);
                if (method.ReturnType != typeof(void))
                {
                    Console.WriteLine(Print(result));
                }
                return;
            }
            var field = type.GetField(memberName, flags);
            var property = type.GetProperty(memberName, flags);
            if (field == null && property == null)
            {
                continue;
            }
            var value = field != null ? field.GetValue(owner) : property.GetValue(owner);
            var invoke = value?.GetType().GetMethod("Invoke", Type.EmptyTypes);
            if (args.Length > 0)
            {
                // The whole argument text, spaces included, is parsed as one value.
                var parsed = Parse(args, field?.FieldType ?? property.PropertyType);
                if (field != null) field.SetValue(owner, parsed); else property.SetValue(owner, parsed);
            }
            else if (invoke != null)
            {
                // With no argument, a value that has a parameterless Invoke, such as a UnityEvent,
                // is fired instead of printed.
                invoke.Invoke(value, null);
            }
            else
            {
                Console.WriteLine(Print(value));
            }
            return;
        }
        // Reached when no component or type has a matching public member.
        throw new ArgumentException("no object or game type " + target + " with a public " + memberName);
    }

    static object Parse(string word, Type type)
    {
        if (type.IsEnum)
        {
            // Enum names match without regard to case.
            return Enum.Parse(type, word, true);
        }
        if (type == typeof(string) || type.IsPrimitive)
        {
            return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
        }
        // Other types are read as JSON. A word that fails to parse throws, and Call then treats
        // that method as not fitting.
        return JsonUtility.FromJson(word, type);
    }

    static string Print(object value)
    {
        // Strings, primitives and enums print as text. Other values, such as structs returned by
        // game methods, print as JSON.
        return value == null ? "null" : value is string || value.GetType().IsPrimitive || value.GetType().IsEnum ? value.ToString() : JsonUtility.ToJson(value);
    }

    /// <summary>The active objects with their texts, slider values and box states, then the last frame's GUI draws.</summary>
    static void Show()
    {
        // Objects that are inactive, or whose parent is inactive, are skipped.
        foreach (var gameObject in UnityHost.Objects.Where(o => o.activeInHierarchy))
        {
            var values = gameObject.Components.Select(Describe).Where(v => v != null).ToList();
            // An object with nothing to describe still prints its name.
            Console.WriteLine("  " + gameObject.name + (values.Count > 0 ? ": " + string.Join(", ", values) : string.Empty));
        }
        UnityHost.draws.ForEach(d => Console.WriteLine("  draw " + d));
    }

    static string Describe(Component component)
    {
        switch (component)
        {
            case Text text:
                return "\"" + text.text + "\"";
            case TextMeshProUGUI text:
                return "\"" + text.text + "\"";
            case InputField field:
                return "input \"" + field.text + "\"";
            case Slider slider:
                return "slider " + slider.value;
            case SetAnimBoxNoel box:
                return "box " + box.currentAnim;
            default:
                // Other components give null and are left out of the line.
                return null;
        }
    }
}
