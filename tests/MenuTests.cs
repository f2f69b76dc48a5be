/*
 * These tests cover the menu scene's title, its More and Settings buttons and Back, the Chinese
 * logo, and the settings screen's mute button and music slider.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
    [Fact]
    public void MenuShowsTheTitleOpensSettingsAndMoreGamesAndQuitsOnBack() {
        Play.Start("Menu");
        Assert.Equal("Fans Fight", Play.Text("Title"));
        // The label's sortingOrder of 1 keeps it over the button.
        Assert.Equal(1, GameObject.Find("moreGamesLabel").renderer.sortingOrder);
        Assert.True(Engine.Click("MoreBtn"));
        Assert.NotNull(GameObject.Find("moreGames(Clone)"));
        // Back while the more-games view is open quits the game.
        Engine.Back();
        Assert.True(Engine.quit);
        // The menu is started again because the game has quit.
        Play.Start("Menu");
        Assert.True(Engine.Click("SettingsBtn"));
        Assert.Equal("Settings", Application.loadedLevelName);
    }

    [Fact]
    public void AChineseSystemShowsTheLogoInsteadOfTheTitle() {
        // The zh-CN English culture name starts with "Chinese", so Application.systemLanguage
        // reads Chinese.
        Play.Start("Menu", "zh-CN");
        Assert.False(GameObject.Find("Title").renderer.enabled);
        Assert.True(GameObject.Find("Logo").renderer.enabled);
    }

    [Fact]
    public void SettingsMuteAndSlideTheVolumesAndKeepThem() {
        Play.Start("Settings");
        Engine.Click("SoundBtn");
        // Mute stores a tiny non-zero volume, not 0, both in the player and in the profile.
        Assert.Equal(0.000000000001f, MSound.volume);
        Assert.Equal(0.000000000001f, Play.profile.soundVolume);
        Assert.Equal(0.5f, Play.Sprite("SoundBtn").color.a);
        Engine.Click("SoundBtn");
        Assert.Equal(1f, MSound.volume);
        Assert.Equal(1f, Play.Sprite("SoundBtn").color.a);
        // Drag returns true when the slider is found.
        Assert.True(Engine.Drag("MusicSlider", 0.3f));
        Assert.Equal(0.3f, MMusic.volume);
        Assert.Equal(0.3f, Play.profile.musicVolume);
        Engine.Click("BackBtn");
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
