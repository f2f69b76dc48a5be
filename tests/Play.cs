using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game from a scene of the start, with empty PlayerPrefs and an English system.</summary>
static class Play {
    public static BaseProfile profile { get { return MApplication.instance.profile; } }

    public static void Start(string scene, string culture = "en-US") {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "fans-fight-tests.txt"));
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        MApplication.instance.profile = new BaseProfile();
        MSound.volume = MMusic.volume = 1;
        Engine.loader = Scenes.Build;
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    public static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

    public static SpriteRenderer Sprite(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>(); }
}
