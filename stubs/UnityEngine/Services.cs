// Stand-in for the game engine (UnityEngine, 4.x API): application, preferences, resources, web
// requests, random numbers, the log and the listener's volume.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        OSXWebPlayer,
        WindowsWebPlayer,
        LinuxPlayer
    }

    public enum SystemLanguage
    {
        English,
        Japanese
    }

    /// <summary>
    /// This machine, as a player outside a browser: no page hosts the game here, so srcValue and
    /// absoluteURL are empty and the title's site check refuses.
    /// </summary>
    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }

        public static bool isWebPlayer { get { return false; } }
        public static string srcValue { get { return string.Empty; } }
        public static string absoluteURL { get { return string.Empty; } }

        /// <summary>Japanese where the machine's language (LANG) is Japanese, else English.</summary>
        public static SystemLanguage systemLanguage
        {
            get { return (Environment.GetEnvironmentVariable("LANG") ?? string.Empty).StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
        }

        /// <summary>Loads at the end of the frame; the first level asked for in a frame is the one loaded.</summary>
        public static void LoadLevel(string name)
        {
            if (Engine.levelAsked == null) Engine.levelAsked = name;
        }

        public static void OpenURL(string url)
        {
            Engine.Tell("open URL " + url);
        }

        public static void Quit()
        {
            Engine.Tell("quit");
            Engine.Quit = true;
        }
    }

    /// <summary>Kept in a file in the working folder, so a save outlives the run.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";

        public static string GetString(string key)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            File.WriteAllText(FileName, JsonSerializer.Serialize(prefs));
        }

        public static void DeleteAll()
        {
            File.Delete(FileName);
        }

        private static Dictionary<string, string> Read()
        {
            return File.Exists(FileName) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FileName)) : new Dictionary<string, string>();
        }
    }

    public static class Resources
    {
        /// <summary>A texture named path, where Resources/ beside the build holds a PNG for it; else null.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            byte[] png = File.ReadAllBytes(file);
            return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = path };
        }
    }

    /// <summary>
    /// Stands for the game's web site, which nothing serves here: every address answers with an
    /// error, as a licence server that always refuses.
    /// </summary>
    public class WWW
    {
        private readonly string url;

        public WWW(string url)
        {
            this.url = url;
        }

        public string error { get { return "cannot reach " + url; } }
        public string text { get { return string.Empty; } }
        public Texture2D texture { get { return null; } }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>min &lt;= n &lt; max.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Tell("log " + message);
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
