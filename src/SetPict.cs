/*
 * Shows both teams' seven unit portraits during a fight and blanks one each time a unit dies. It
 * also ends the fight. The player wins when every enemy dies while some of the player's units
 * remain, and loses when all of them die or the time runs out. Both outcomes increase the club's
 * fight count. A win also marks the opponent as beaten and adds 15 bonus points to every unit.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetPict : MonoBehaviour {
	private int clubNum; //команда юзера
	private int clubVSNum; //команда врага

	private int allUnitUs = 7;
	private int allUnitThey = 7;

	public List<SpriteRenderer> UnitsUserPict;
	public List<SpriteRenderer> UnitsEnemyPict;

	private string clubNameUser;
	private string clubNameEnemy;

	private int fightTime;

	// Use this for initialization
	void Start () {
		clubNum = ChangeClub.clubNumCurrent;
		clubVSNum = ChooseVSClub.clubVSNomer;
		clubNameEnemy = ChooseVSClub.tmpClubName;
		clubNameUser = ChangeClub.clubNameCurrent;

		print ("моя команда - " + clubNameUser);
		print ("команда соперника - " + clubNameEnemy);

		for(int i = 0; i < 7; i++)
		{
			UnitsUserPict[i].sprite = Resources.Load<Sprite>("img/"+clubNameUser+"/pict_unit_"+i);
			UnitsEnemyPict[i].sprite = Resources.Load<Sprite>("img/"+clubNameEnemy+"/pict_unit_"+i);
		}
		print("clubNum = " + clubNum + " clubVSNum = " + clubVSNum);
	}

	//проверка, какие юниты умерли для изменения картинок на экране соперников. Также здесь идет проверка на победу/поражение юзера
	public void diePic(string name)
	{
		if(name == "UnitUs")
		{
			// Portraits are blanked from the last slot downward, whichever unit died, so the first
			// death blanks slot 6.
			allUnitUs--;
			UnitsUserPict[allUnitUs].sprite = Resources.Load<Sprite>("img/dummy");
		}

		if(name == "UnitThey")
		{
			allUnitThey--;
			UnitsEnemyPict[allUnitThey].sprite = Resources.Load<Sprite>("img/dummy");
		}

		if(name == "UnitUs" && allUnitUs == 0)
		{
			Invoke("lose", 1f);
		}

		// A win needs at least one player unit left. If the player's side is already empty, only
		// lose is scheduled.
		if(name == "UnitThey" && allUnitThey == 0 && allUnitUs != 0)
		{
			Invoke("win", 1f);
		}
	}

	void FixedUpdate()
	{
		// This counts FixedUpdate calls. At Unity's default fixed step of 0.02 s, 1500 calls is
		// about 30 seconds. Because the check uses ==, the lose call is scheduled only once.
		fightTime++;
		
		if(fightTime == 1500)
		{
			Invoke("lose", 1f);
		}
	}

	//функция победы юзера
	void win()
	{
		Camera.main.GetComponent<Game>().Complete(true, 0);
		GameObject.Find("sndWin").GetComponent<MSound>().play();
		ClubOut.clubNameIsOut = clubNameEnemy;
		int fightCount = MApplication.instance.profile.GetFightCount (clubNum);
		fightCount++;
		MApplication.instance.profile.SetFightCount(clubNum, fightCount);
		// clubVSNum is an index into the opponents list with the player's club removed, so it runs
		// from 0 to 5. This matches the six flags that ChangeClub sums.
		MApplication.instance.profile.SetVinCount(clubNum, clubVSNum, 1);
		for(int i = 0; i < 7; i++)
		{
			int bonus = MApplication.instance.profile.GetBonus(clubNum, i);
			MApplication.instance.profile.SetBonus(clubNum, i, bonus + 15);
		}
		print (PlayerPrefs.GetString("vinCountArray"));
	}

	//функция проигрыша юзера
	void lose()
	{
		int fightCount = MApplication.instance.profile.GetFightCount (clubNum);
		fightCount++;
		MApplication.instance.profile.SetFightCount(clubNum, fightCount);
		Camera.main.GetComponent<Game>().Complete(false, 0);
		GameObject.Find("sndLose").GetComponent<MSound>().play();
	}
}
