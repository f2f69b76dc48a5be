/*
 * Starts the built game as a separate process twice against one PlayerPrefs file, feeding it
 * commands on standard input. The test checks that the music volume and a pumped attack point
 * written in the first run show up in the second run's look output.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class RestartTests {
    /// <summary>Runs the start with these commands on its standard input and returns what it prints.</summary>
    static string Run(string prefs, string commands) {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll")) {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        // Both runs point at the same prefs file, which carries the state across.
        start.Environment["PLAYERPREFS"] = prefs;
        using (Process game = Process.Start(start)) {
            game.StandardInput.Write(commands);
            // Closing input ends the command list so the game can finish.
            game.StandardInput.Close();
            // Output is read to the end before waiting, so a full output pipe cannot block the
            // child.
            string output = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void ProgressAndSettingsAreStillThereAfterARestart() {
        string prefs = Path.Combine(Path.GetTempPath(), "fans-fight-restart.txt");
        // Deleting the file lets the first run start from empty prefs.
        File.Delete(prefs);
        Run(prefs, "click SettingsBtn\ndrag MusicSlider 0.3\nclick BackBtn\nclick PlayBtn\nclick ClubIcon\nclick btnAtkAdd\n");
        string output = Run(prefs, "click SettingsBtn\nlook\nclick BackBtn\nclick PlayBtn\nclick ClubIcon\nlook\n");
        Assert.Contains("Settings/MusicSlider value 0.3", output);
        Assert.Contains("LabelAtk \"1\"", output);
    }
}
