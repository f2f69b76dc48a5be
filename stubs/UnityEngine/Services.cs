// Stand-in for the Unity engine's static services: the application, time, input, the log,
// PlayerPrefs (kept in a file) and Resources (the images in the output's Resources folder).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

public static class Application {
    public static string loadedLevelName;

    /// <summary>The scene of that name replaces the current one at the end of the frame.</summary>
    public static void LoadLevel(string name) { Engine.pending = name; }

    public static void Quit() { Engine.quit = true; }

    /// <summary>The machine's UI language, Unknown when the enum names none.</summary>
    public static SystemLanguage systemLanguage {
        get {
            string language = CultureInfo.CurrentUICulture.EnglishName.Split(" (")[0];
            SystemLanguage found;
            return Enum.TryParse(language, out found) ? found : SystemLanguage.Unknown;
        }
    }
}

public static class Time {
    /// <summary>Scales the time that FixedUpdate and Invoke see; 0 freezes them.</summary>
    public static float timeScale = 1;
}

public static class Debug {
    public static void Log(object message) { Console.WriteLine(message); }
}

public static class Input {
    public static Vector3 mousePosition;
    internal static bool escape;

    public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
}

public static class Resources {
    public static T Load<T>(string path) where T : Object {
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
        return File.Exists(file) ? new Sprite { name = path, rect = new Rect(0, 0, 1, 1), texture = new Texture2D(1, 1) } as T : null;
    }
}

/// <summary>
/// Values kept in a file, read at first use and written by Save: the path comes from the
/// PLAYERPREFS environment variable, else playerprefs.txt in the working directory.
/// </summary>
public static class PlayerPrefs {
    private static Dictionary<string, string> values;

    private static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

    private static Dictionary<string, string> all {
        get {
            if (values == null) {
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path)) {
                        string[] pair = line.Split('\t');
                        values[pair[0]] = pair[1];
                    }
            }
            return values;
        }
    }

    public static bool HasKey(string key) { return all.ContainsKey(key); }

    public static string GetString(string key) { string value; return all.TryGetValue(key, out value) ? value : ""; }
    public static void SetString(string key, string value) { all[key] = value; }

    public static int GetInt(string key) { int value; int.TryParse(GetString(key), out value); return value; }
    public static void SetInt(string key, int value) { all[key] = value.ToString(); }

    public static float GetFloat(string key) { float value; float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value); return value; }
    public static void SetFloat(string key, float value) { all[key] = value.ToString("R", CultureInfo.InvariantCulture); }

    public static void DeleteAll() { values = new Dictionary<string, string>(); }

    public static void Save() {
        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, string> pair in all) lines.Add(pair.Key + "\t" + pair.Value);
        File.WriteAllLines(path, lines);
    }
}
}
