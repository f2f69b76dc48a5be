/*
 * A helper plays from the club choice into a fight. It writes the given stats into all seven units
 * of club 0 after entering pumping, and writes the earlier wins into rival slot 5 before that.
 * Engine.Wait then advances game time in seconds. The tests check the win and loss screens and
 * what they write to the profile, the damage rule on one collision, the horn and pause.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FightTests {
    /// <summary>
    /// Plays from the club choice to a fight of the first club, its fans pumped to these stats,
    /// against chelsea, with that many wins recorded against milan before.
    /// </summary>
    static void Fight(int attack, int defence, int health, int winsBefore = 0) {
        Play.Start("ChooseClub");
        // Slot 5 is the rival that grows with these wins.
        Play.profile.SetVinCount(0, 5, winsBefore);
        Engine.Click("ClubIcon");
        // The stats are written after the click into pumping, and for unit indexes 0 to 6.
        for (int i = 0; i < 7; i++) {
            Play.profile.SetAttack(0, i, attack);
            Play.profile.SetDefence(0, i, defence);
            Play.profile.SetHealth(0, i, health);
        }
        Engine.Click("btnGO");
        Engine.Click("btnClub_0");
    }

    /// <summary>
    /// Collects the UnitController of every object with that side's name.
    /// </summary>
    static List<UnitController> Units(string side) {
        return Engine.objects.FindAll(o => o.name == side).ConvertAll(o => o.GetComponent<UnitController>());
    }

    [Fact]
    public void AWonFightMarksTheRivalAndGivesBonus() {
        Fight(100, 100, 100);
        // The fight runs for 32 seconds before the result label is read.
        Engine.Wait(32);
        Assert.Equal("You win!", Play.Text("textLabel"));
        Assert.True(GameObject.Find("sndWin").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Play.profile.GetVinCount(0, 0));
        Assert.Equal(1, Play.profile.GetFightCount(0));
        // Each of the seven units goes from the starting 15 to 30 bonus after a win.
        for (int i = 0; i < 7; i++) Assert.Equal(30, Play.profile.GetBonus(0, i));
        Engine.Click("Resume");
        Assert.Equal("pumping", Application.loadedLevelName);
        // Time.timeScale scales FixedUpdate and Invoke, so it must be back at 1 after Resume or
        // the next scene would stay frozen.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AFreshClubLosesWithoutBonus() {
        Fight(0, 0, 0);
        Engine.Wait(32);
        Assert.Equal("You lose!", Play.Text("textLabel"));
        Assert.Equal(0, Play.profile.GetVinCount(0, 0));
        Assert.Equal(1, Play.profile.GetFightCount(0));
        Assert.Equal(15, Play.profile.GetBonus(0, 3));
        // Back on the loss screen leads to Menu.
        Engine.Back();
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void RivalsGrowWithWinsAndDamageIsAttackLessDefenceElseDamageRand() {
        Fight(20, 20, 50, 1);
        // Every unit is switched off and then one per side is switched back on, so only these two
        // can collide.
        foreach (GameObject o in Engine.objects) if (o.GetComponent<UnitController>() != null) o.SetActive(false);
        UnitController us = Units("UnitUs")[0], they = Units("UnitThey")[0];
        Assert.Equal(11, they.health);
        us.gameObject.SetActive(true);
        they.gameObject.SetActive(true);
        // The two units start 0.9 apart and close at 2 units a second each.
        us.transform.position = new Vector3(-0.45f, 0, 0);
        they.transform.position = new Vector3(0.45f, 0, 0);
        us.rigidbody2D.velocity = new Vector2(2, 0);
        they.rigidbody2D.velocity = new Vector2(-2, 0);
        Engine.Wait(0.1f);
        // The expected values take the rival's attack and defence as 11 too. Our hit is then 20 −
        // 11 = 9, leaving 2. Their attack of 11 is below our defence of 20, so we lose damageRand
        // instead.
        Assert.Equal(11 - (20 - 11), they.health);
        Assert.Equal(50 - us.damageRand, us.health);
    }

    [Fact]
    public void PauseFreezesTheFightAndTheHornAddsFiveAttackForThreeSeconds() {
        Fight(0, 100, 100, 1);
        UnitController unit = Units("UnitUs")[0];
        // The horn raises attack from 0 to 5, and after another 3 seconds it is back at 0.
        Engine.Click("Horn");
        Engine.Wait(0.1f);
        Assert.Equal(5, unit.attack);
        Engine.Wait(3);
        Assert.Equal(0, unit.attack);
        Engine.Click("PauseBtn");
        Assert.Equal("Pause", Play.Text("textLabel"));
        Vector3 at = unit.transform.position;
        // While paused, the unit stays at the same position for a whole second.
        Engine.Wait(1);
        Assert.Equal(at, unit.transform.position);
        Engine.Click("Resume");
        // Resume restores the pause button's full alpha.
        Assert.Equal(1f, Play.Sprite("PauseBtn").color.a);
        Engine.Wait(0.2f);
        Assert.NotEqual(at, unit.transform.position);
    }
}
