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

    /// <summary>
    /// Answers that many bubbles with the left lane's card, each wish set to that card's number: +10 each.
    /// </summary>
    public static void AnswerWithTheLeftCard(int times)
    {
        for (int i = 0; i < times; i++)
        {
            Run("wait 0.6");
            GameObject.Find("Player").GetComponent<Player>().SetPlayerYokuNum(Card(1).GetYokuNum());
            Run("click BtnCanvas/Button1/Card ClickButton");
        }
    }
}
