// The start: loads Menu, then reads the player's commands, one a line, until the input ends or the
// game quits. After each command one frame runs.
using System;
using System.Globalization;
using UnityEngine;

Engine.loader = Scenes.Build;
Application.LoadLevel("Menu");
Engine.Frame();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
    string[] words = line.Trim().Split(' ');
    string name = words.Length > 1 ? words[1] : "";
    switch (words[0]) {
        case "click":
            if (!Engine.Click(name)) Console.WriteLine("nothing to click: " + name);
            break;
        case "drag":
            if (words.Length < 3 || !Engine.Drag(name, float.Parse(words[2], CultureInfo.InvariantCulture))) Console.WriteLine("nothing to drag: " + name);
            break;
        case "back":
            Engine.Back();
            break;
        case "wait":
            Engine.Wait(float.Parse(name, CultureInfo.InvariantCulture));
            break;
        case "look":
            Scenes.Look();
            Engine.Frame();
            break;
        case "":
            break;
        default:
            Console.WriteLine("commands: click NAME, drag NAME X, back, wait SECONDS, look");
            break;
    }
}
