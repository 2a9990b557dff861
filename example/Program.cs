/*
 * Runs the game from a text script: Main registers the scene builders, loads the scene named by
 * the first argument (or Title), then passes each input line to Command until input ends. Command
 * turns words into engine frames. A key press is one Step with that key down. A click calls a
 * script method by reflection and then steps once. A wait turns seconds into whole frames. Show
 * prints each active object's path, position and UI state.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the engine: loads a scene, then feeds typed commands to the frame loop, one
/// a line, until the input ends.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Registration must come first: LoadScene looks the name up in Engine.Scenes, and the
        // dictionary indexer throws on an unknown name.
        Scenes.Register();
        Engine.LoadScene(args.Length > 0 ? args[0] : "Title");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Command(string line)
    {
        // RemoveEmptyEntries turns a blank line into an empty array, so FirstOrDefault gives null
        // and the null case ignores the line.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "key":
                Engine.Step(Enum.Parse<KeyCode>(words[1], true));
                break;
            case "click":
                // The method runs outside any frame; the Step after it lets Update react and
                // performs any scene load the method asked for.
                Click(GameObject.Find(words[1]), words[2]);
                Engine.Step();
                break;
            case "wait":
                // Seconds become frames at the fixed 0.02 s deltaTime, rounded: wait 0.6 gives 30
                // steps, and a wait under 0.01 s gives none.
                int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime);
                for (int i = 0; i < frames; i++)
                {
                    Engine.Step();
                }
                break;
            case "screen":
                Screen.width = int.Parse(words[1]);
                Screen.height = int.Parse(words[2]);
                break;
            case "show":
                Show();
                break;
            case null:
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// A UI button press: calls the public method on the object's script that has it.
    /// </summary>
    static void Click(GameObject obj, string method)
    {
        // Only the first script with a public method of that name is invoked; if none has one, the
        // click does nothing.
        foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
        {
            MethodInfo info = script.GetType().GetMethod(method);
            if (info != null)
            {
                info.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                return;
            }
        }
    }

    static void Show()
    {
        Console.WriteLine("scene: " + Engine.ActiveScene);
        foreach (GameObject obj in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            Vector3 p = obj.transform.localPosition;
            string line = FormattableString.Invariant($"{Path(obj)} at ({p.x}, {p.y})");
            Image image = obj.GetComponent<Image>();
            if (image != null)
            {
                Color c = image.color;
                line += FormattableString.Invariant($" sprite {image.sprite?.name ?? "none"} colour ({c.r}, {c.g}, {c.b})");
            }
            Text text = obj.GetComponent<Text>();
            if (text != null)
            {
                line += " text \"" + text.text + "\"";
            }
            CanvasScaler scaler = obj.GetComponent<CanvasScaler>();
            if (scaler != null)
            {
                line += FormattableString.Invariant($" matchWidthOrHeight {scaler.matchWidthOrHeight}");
            }
            Console.WriteLine(line);
        }
    }

    static string Path(GameObject obj)
    {
        Transform parent = obj.transform.parent;
        // Builds the slash path upward through the parents, in the form GameObject.Find accepts.
        return parent == null ? obj.name : Path(parent.gameObject) + "/" + obj.name;
    }
}
