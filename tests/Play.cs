using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the host as a player would, from a clean state.</summary>
public static class Play
{
    /// <summary>The scripts' static fields as they stand before any game runs.</summary>
    private static readonly Dictionary<FieldInfo, object> start = new[] { typeof(SaveLoad), typeof(Msg) }
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral).ToDictionary(field => field, field => field.GetValue(null));

    /// <summary>A new run: empty scene, time 0, no save, the scripts' static state as at start.</summary>
    public static void Reset(bool keepSave = false)
    {
        Engine.Reset();
        Engine.LoadScene = Scenes.Build;
        if (!keepSave) PlayerPrefs.DeleteAll();
        foreach (KeyValuePair<FieldInfo, object> field in start) field.Key.SetValue(null, field.Value);
    }

    /// <summary>Begins behind the site check: a SaveLoad object, as the title holds, then GameMain.</summary>
    public static string Game(params string[] commands)
    {
        return Game(false, commands);
    }

    public static string Game(bool keepSave, params string[] commands)
    {
        Reset(keepSave);
        new GameObject("SaveLoad").AddComponent<SaveLoad>();
        return Run("GameMain", commands);
    }

    /// <summary>Goes on with the objects that exist.</summary>
    public static string More(params string[] commands)
    {
        return Run(null, commands);
    }

    public static string Run(string scene, params string[] commands)
    {
        StringWriter output = new StringWriter();
        Host.Run(new StringReader(string.Join("\n", commands)), output, scene);
        return output.ToString();
    }

    /// <summary>What the last command printed.</summary>
    public static string Last(string output)
    {
        return output.Substring(output.LastIndexOf("\n> ", StringComparison.Ordinal) + 1);
    }

    /// <summary>Opens the inventory with the item button, picks the item with that image, returns.</summary>
    public static string[] Select(string image)
    {
        return new[] { "click 615 455", "press " + image, "press Return" };
    }

    /// <summary>The message box at the bottom left, as the last command left it.</summary>
    public static string Message(string text)
    {
        return "TextArea (0, 420, 350, 60) \"" + text.Replace("\n", "\\n") + "\"";
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>With the radio mended and the battery held, calls the airship and boards it.</summary>
    public static void Board()
    {
        SaveLoad.item11 = 9999;
        SaveLoad.item2 = 1000;
        More(Select("item/battery").Concat(new[] { "look GORadio", "click", "look ObjAirShip", "click" }).ToArray());
    }

    public static T Script<T>(string name) where T : Component
    {
        return (T)GameObject.Find(name).GetComponent(typeof(T));
    }
}
