/*
 * These tests drive the club choice and the pumping scene by clicks, starting each one from a
 * cleared profile and cleared PlayerPrefs through Play.Start. They then read the shown texts and
 * sprites by object name. Some tests write wins, fights or bonus straight into Play.profile and
 * then click into the scene, so the new view is expected to show those values.
 */
using UnityEngine;
using Xunit;

public class ClubTests {
    [Fact]
    public void TheArrowsBrowseTheClubsWithWrapAroundAndTheIconOpensPumping() {
        Play.Start("ChooseClub");
        Assert.Equal("Choose a team!", Play.Text("Prompt"));
        // Going left from the first club wraps round to the last one, whose sprites are zenit's.
        // Going right from there comes back to barcelona.
        Engine.Click("arrow_left");
        Assert.Equal("img/zenit/club_icon", Play.Sprite("ClubIcon").sprite.name);
        Assert.Equal("img/zenit/pict_unit_6", Play.Sprite("Fan6").sprite.name);
        Engine.Click("arrow_right");
        Assert.Equal("img/barcelona/club_icon", Play.Sprite("ClubIcon").sprite.name);
        Engine.Click("ClubIcon");
        Assert.Equal("pumping", Application.loadedLevelName);
    }

    [Fact]
    public void TheWreathShowsAfterSixWins() {
        Play.Start("ChooseClub");
        Assert.Equal("img/dummy", Play.Sprite("venok").sprite.name);
        // Club 0 gets one win in each of the six rival slots, 0 to 5.
        for (int i = 0; i < 6; i++) Play.profile.SetVinCount(0, i, 1);
        // Leaving and coming back builds the scene again, so the wreath is checked against the new
        // win counts.
        Engine.Click("BackBtn");
        Engine.Click("PlayBtn");
        Assert.Equal("img/venok", Play.Sprite("venok").sprite.name);
    }

    [Fact]
    public void PumpingMovesPointsBetweenBonusAndStatsAndRefusesAtZero() {
        Play.Start("ChooseClub");
        Engine.Click("ClubIcon");
        // A fresh club starts with 15 bonus points.
        Assert.Equal("15", Play.Text("LabelBonus"));
        // At 0 attack the minus button does nothing, and Click reports that with false.
        Assert.False(Engine.Click("btnAtkMinus"));
        Engine.Click("btnAtkAdd");
        Assert.Equal("1", Play.Text("LabelAtk"));
        Assert.Equal("14", Play.Text("LabelBonus"));
        Assert.Equal(1, Play.profile.GetAttack(0, 0));
        // Going out to the club icon and back still shows 14, so the point spent is held in the
        // profile, not only in the label.
        Engine.Click("btn_club_ico");
        Engine.Click("ClubIcon");
        Assert.Equal("14", Play.Text("LabelBonus"));
        // The next fan, Bones, shows its own attack of 0, because stats are kept per unit.
        Engine.Click("arrow_right");
        Assert.Equal("Bones", Play.Text("Nickname"));
        Assert.Equal("0", Play.Text("LabelAtk"));
        Engine.Click("btnGO");
        Assert.Equal("Levels", Application.loadedLevelName);
    }

    [Fact]
    public void WithNoBonusTheAddButtonsAreGreyAndDoNothing() {
        Play.Start("ChooseClub");
        // With a fight recorded and unit 0's bonus set to 0, the pumping scene is expected to show
        // 0 rather than the 15 a fresh club starts with.
        Play.profile.SetFightCount(0, 1);
        Play.profile.SetBonus(0, 0, 0);
        Engine.Click("ClubIcon");
        Assert.Equal(Color.gray, Play.Sprite("btnDefAdd").color);
        Assert.False(Engine.Click("btnDefAdd"));
        Assert.Equal("0", Play.Text("LabelDef"));
        Assert.Equal("0", Play.Text("LabelBonus"));
    }

    [Fact]
    public void ABeatenRivalIsGreyWithTheCupAndAnotherStartsTheFight() {
        Play.Start("ChooseClub");
        Engine.Click("ClubIcon");
        // This is set after entering pumping and before GO, so the rival list is built with slot 2
        // already beaten.
        Play.profile.SetVinCount(0, 2, 1);
        Engine.Click("btnGO");
        // None of the six rival buttons shows the player's own club.
        for (int i = 0; i < 6; i++) Assert.NotEqual("img/barcelona/club_icon", Play.Sprite("btnClub_" + i).sprite.name);
        Assert.Equal(Color.gray, Play.Sprite("btnClub_2").color);
        Assert.Equal("img/KubokWin", Play.Sprite("btnClub_2").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite.name);
        // A beaten rival refuses the click, while an unbeaten one loads Game and stores its club
        // name.
        Assert.False(Engine.Click("btnClub_2"));
        Assert.True(Engine.Click("btnClub_3"));
        Assert.Equal("Game", Application.loadedLevelName);
        Assert.Equal("manchester", ChooseVSClub.tmpClubName);
    }
}
