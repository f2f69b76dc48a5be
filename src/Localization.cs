using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts in English, Russian and Chinese, picked by the system language.
/// </summary>
public class Localization {

    public static readonly Localization instance = new Localization();

    private static readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]> {
        { "title", new string[] { "Fans Fight", "Битва фанатов", "球迷之战" } },
        { "setting", new string[] { "Settings", "Настройки", "设置" } },
        { "win", new string[] { "You win!", "Победа!", "你赢了！" } },
        { "lose", new string[] { "You lose!", "Поражение!", "你输了！" } },
        { "pause", new string[] { "Pause", "Пауза", "暂停" } }
    };

    /// <summary>
    /// 0 English, 1 Russian, 2 Chinese; English for any other language.
    /// </summary>
    public int lang {
        get {
            switch (Application.systemLanguage) {
                case SystemLanguage.Russian:
                    return 1;
                case SystemLanguage.Chinese:
                    return 2;
                default:
                    return 0;
            }
        }
    }

    public static string getText(string key) {
        return texts[key][instance.lang];
    }
}
