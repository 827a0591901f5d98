// The start: a console host that plays the engine's part for the game's scripts. It builds each
// scene, runs frames on the stand-in engine in stubs/, takes a player's typed commands and prints
// what happened and what the screen shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    private const string Player = "First Person Controller";

    public static void Main()
    {
        Run(Console.In, Console.Out, "MenuTitle");
    }

    /// <summary>
    /// Builds firstScene beside the objects that already exist, then plays one command a line from
    /// input until its end or Application.Quit, printing after each.
    /// </summary>
    public static void Run(TextReader input, TextWriter output, string firstScene)
    {
        Engine.LoadScene = Scenes.Build;
        Scenes.Build(firstScene);
        Show(output);
        string line;
        while (!Engine.Quit && (line = input.ReadLine()) != null)
        {
            output.WriteLine("> " + line);
            string problem = Do(line.Trim());
            if (problem != null) output.WriteLine(problem);
            else Show(output);
        }
    }

    private static string Do(string line)
    {
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : string.Empty;
        switch (words[0])
        {
            case "click":
                string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                float x = Screen.width / 2, y = Screen.height / 2;
                if (xy.Length != 0 && !(xy.Length == 2 && Number(xy[0], out x) && Number(xy[1], out y))) break;
                Engine.Frame(new Vector2(x, y), null, null);
                return null;
            case "press":
                Engine.Control control = Engine.Screen.Where(OnScreen).FirstOrDefault(c => c.text == rest || c.image == rest);
                if (control == null) return "nothing on the screen shows " + rest;
                Engine.Frame(new Vector2(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2), null, null);
                return null;
            case "type":
                Engine.Frame(null, rest, null);
                return null;
            case "key":
                Engine.Frame(null, null, rest);
                return null;
            case "look":
                return Look(rest);
            case "enter":
            case "leave":
                GameObject spot = GameObject.Find(rest);
                if (spot == null || GameObject.Find(Player) == null) return "no " + rest + " to " + words[0];
                spot.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", GameObject.Find(Player).collider);
                return null;
            case "wait":
                float seconds;
                if (!Number(rest, out seconds)) break;
                for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Engine.Frame(null, null, null);
                return null;
        }
        return "commands: click [X Y], press TEXT, type TEXT, key K, look NAME [D], enter NAME, leave NAME, wait S";
    }

    /// <summary>The first-person controller's part: the player stands D before NAME, facing it along z.</summary>
    private static string Look(string rest)
    {
        string[] words = rest.Split(' ');
        float distance;
        string name = rest;
        if (words.Length > 1 && Number(words[words.Length - 1], out distance)) name = string.Join(" ", words.Take(words.Length - 1));
        else distance = 0.5f;
        GameObject target = GameObject.Find(name), player = GameObject.Find(Player);
        if (target == null || player == null) return "no " + name + " to look at";
        player.transform.position = target.transform.position - new Vector3(0f, 0f, distance);
        player.transform.eulerAngles = Vector3.zero;
        return null;
    }

    /// <summary>Runs a frame without input, and more while a level loads; then prints.</summary>
    private static void Show(TextWriter output)
    {
        for (int i = 0; i < 5 && Engine.Frame(null, null, null); i++)
        {
        }
        foreach (string told in Engine.Told) output.WriteLine("  " + told);
        Engine.Told.Clear();
        output.WriteLine("  screen:");
        foreach (Engine.Control control in Engine.Screen.Where(OnScreen)) output.WriteLine("    " + control.ToString().Replace("\n", "\\n"));
        foreach (TextMesh text in Engine.Texts) output.WriteLine("    text " + text.name + " \"" + text.text.Replace("\n", "\\n") + "\" " + text.renderer.material.color);
        foreach (Light light in Engine.Lights) output.WriteLine("    light " + light.name);
    }

    private static bool OnScreen(Engine.Control control)
    {
        return control.rect.x < Screen.width && control.rect.y < Screen.height
            && control.rect.x + control.rect.width > 0 && control.rect.y + control.rect.height > 0;
    }

    private static bool Number(string text, out float number)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }
}
