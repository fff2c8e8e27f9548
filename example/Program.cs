// The example program does the engine's part: it builds the level and menu scenes (Scenes.cs) and
// plays them from commands read on standard input, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Registers each scene builder under the name a load command uses. Engine.LoadScene looks the
    /// name up here, so an unknown name throws, and Main prints the error.
    /// </summary>
    static Program()
    {
        Engine.scenes["level"] = Scenes.Level;
        Engine.scenes["menu"] = Scenes.Menu;
    }

    public static void Main()
    {
        // Number formatting on every thread is made invariant, so printed values use a dot as
        // decimal separator whatever the host's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        string line;
        // Input ends at end of stream or at a line that trims to quit.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                // A failing command is printed as an error line and the next line is still read.
                // Examples are a missing word (IndexOutOfRangeException) or an unknown object.
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "load":
                SceneManager.LoadScene(words[1]);
                // One frame after the load lets the new scene's behaviours run Start and a first
                // Update.
                Engine.Frame();
                break;
            case "wait":
                // Seconds become whole frames at the fixed 1/60 s step. wait 1.5 gives 1.5 × 60 =
                // 90 frames, and wait 0.001 rounds to 0 and runs none.
                for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime); i > 0; i--)
                    Engine.Frame();
                break;
            case "click":
                Find(words[1]).GetComponent<Button>().onClick.Invoke();
                break;
            case "key":
                // The key is down for exactly this frame: the frame's end clears keys pressed
                // without hold.
                Engine.Press(Enum.Parse<KeyCode>(words[1], true), false);
                Engine.Frame();
                break;
            case "hold":
                // No frame runs here; the key stays held across later waits until release.
                Engine.Press(Enum.Parse<KeyCode>(words[1], true), true);
                break;
            case "release":
                Engine.Release(Enum.Parse<KeyCode>(words[1], true));
                break;
            case "trigger":
            case "collide":
            case "part":
                Engine.Contact(words[0], Find(words[1]), Find(words[2]));
                break;
            case "signin":
                Social.localUser.Authenticate(success => Console.WriteLine("signed in: " + success));
                break;
            case "ads":
                // none clears the video so IsReady is false, skip makes it Skipped, and any other
                // word makes it Finished.
                Advertisement.hostVideo = words[1] == "none" ? null : words[1] == "skip" ? ShowResult.Skipped : ShowResult.Finished;
                break;
            case "set":
                var names = words[2].Split('.');
                // For set Bike Fall.f 3, this takes the first component whose class is named Fall,
                // then its public field f. First throws if no class matches. Convert.ChangeType
                // turns "3" into the field's type, read with invariant culture.
                var component = Find(words[1]).GetComponents<Component>().First(c => c.GetType().Name == names[0]);
                var field = component.GetType().GetField(names[1]);
                field.SetValue(component, Convert.ChangeType(words[3], field.FieldType, CultureInfo.InvariantCulture));
                break;
            case "show":
                Show(Find(words[1]));
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    static GameObject Find(string name) => Engine.Find(name) ?? throw new ArgumentException("no object " + name);

    /// <summary>The object, then each component's public state, a line each.</summary>
    static void Show(GameObject o)
    {
        Console.WriteLine($"{o.name}: active={o.activeSelf} tag={o.tag} parent={Format(o.transform.parent)} children={o.transform.childCount}");
        foreach (var component in o.GetComponents<Component>())
        {
            // Only public instance fields and non-indexed properties are shown. Those declared by
            // Object, Component and Behaviour are left out, so each line holds the script's own
            // state.
            var members = component.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0)
                .Where(m => m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(Behaviour))
                .Select(m => m.Name + "=" + Format(m is FieldInfo f ? f.GetValue(component) : ((PropertyInfo)m).GetValue(component)));
            Console.WriteLine($"  {component.GetType().Name}: {string.Join(" ", members)}");
        }
    }

    /// <summary>
    /// A destroyed Unity object prints null through its bool conversion. string is matched before
    /// IEnumerable so it is not printed as characters. Dictionaries are matched before IEnumerable
    /// so they print as key: value pairs. Nested values are formatted recursively.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o ? o.ToString() : "null",
        string s => s,
        System.Collections.IDictionary d => "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => k + ": " + Format(d[k]))) + "}",
        System.Collections.IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]",
        _ => value.ToString(),
    };
}
