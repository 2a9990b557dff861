using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the example's scenes and feeds it command lines, as the program does, and returns what
/// was written meanwhile.
/// </summary>
static class Host
{
    static Host()
    {
        Scenes.Register();
    }

    public static void Load(string scene)
    {
        Engine.LoadScene(scene);
    }

    public static string Run(params string[] lines)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string line in lines)
            {
                Program.Command(line);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static T Find<T>(string path)
    {
        return GameObject.Find(path).GetComponent<T>();
    }

    /// <summary>
    /// The card of holder Button1 to Button9.
    /// </summary>
    public static Button Card(int holder)
    {
        return GameObject.Find("BtnCanvas/Button" + holder).GetComponentInChildren<Button>();
    }
}
