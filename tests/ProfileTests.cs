/*
 * These tests check BaseProfile on its own. Stats are kept per club and unit index, wins per club
 * and rival slot, and levels never go down. A key that was never written reads as its default.
 * Each test first calls Play.Start, which points PlayerPrefs at the test file and empties it, so
 * the new profile reads nothing left over from an earlier test. The localization test instead
 * switches the UI culture and reads the texts straight away.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class ProfileTests {
    [Fact]
    public void StatsOfOneClubAndUnitDoNotTouchAnother() {
        Play.Start("Menu");
        BaseProfile profile = new BaseProfile();
        // Club 2 with unit 3 and club 3 with unit 2 must stay separate entries.
        profile.SetAttack(2, 3, 5);
        profile.SetHealth(3, 2, 4);
        Assert.Equal(5, profile.GetAttack(2, 3));
        Assert.Equal(0, profile.GetAttack(3, 2));
        Assert.Equal(0, profile.GetAttack(2, 4));
        Assert.Equal(0, profile.GetHealth(2, 3));
        Assert.Equal(4, profile.GetHealth(3, 2));
    }

    [Fact]
    public void WinsAreKeptPerClubAndRivalSlot() {
        Play.Start("Menu");
        BaseProfile profile = new BaseProfile();
        profile.SetVinCount(1, 5, 1);
        Assert.Equal(1, profile.GetVinCount(1, 5));
        Assert.Equal(0, profile.GetVinCount(1, 4));
        Assert.Equal(0, profile.GetVinCount(2, 0));
        Assert.Equal(0, profile.GetVinCount(5, 1));
    }

    [Fact]
    public void LevelsNeverGoDown() {
        Play.Start("Menu");
        BaseProfile profile = new BaseProfile();
        PlayerPrefs.SetInt("maxLevel", 4);
        // The stored maximum is 4, so setting 3 leaves 4. Setting 4, which equals the maximum,
        // reads back as 5.
        profile.levels = 3;
        Assert.Equal(4, profile.levels);
        profile.levels = 4;
        Assert.Equal(5, profile.levels);
    }

    [Fact]
    public void AMissingKeyReadsItsDefault() {
        Play.Start("Menu");
        BaseProfile profile = new BaseProfile();
        // With nothing stored, levels reads 1 and sound volume reads 1.
        Assert.Equal(1, profile.levels);
        Assert.Equal(1f, profile.soundVolume);
        Assert.Equal(0, profile.getStars(3));
        Assert.Equal(0, profile.GetBonus(6, 6));
        Assert.Equal(0, profile.GetFightCount(6));
    }

    [Fact]
    public void LocalizationFollowsTheSystemLanguage() {
        CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
        // The asserts expect lang to follow each change of culture, not the first one read.
        // Chinese maps to 2.
        Assert.Equal(2, Localization.instance.lang);
        Assert.Equal("你赢了！", Localization.getText("win"));
        CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
        Assert.Equal("Пауза", Localization.getText("pause"));
        // German has no texts of its own here, so it falls back to lang 0 and the English text.
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        Assert.Equal(0, Localization.instance.lang);
        Assert.Equal("You win!", Localization.getText("win"));
    }
}
