/*
 * Lets the player spend and refund a pool of stat points for each unit of the club picked earlier,
 * saving every change in MApplication.instance.profile. Start takes the club index from
 * ChangeClub.clubNum. While that club has no recorded fight, Start also recomputes each of the
 * seven units' bonus. Each frame, Update reloads the selected unit's four values into the public
 * fields, writes them to the text labels and repaints the buttons. One OnMouseDown serves every
 * button and branches on the GameObject's name. Its add and minus branches work from the values
 * Update loaded last.
 */
using UnityEngine;

public class BonusConroller : MonoBehaviour {
	private int clubNum;
	private int unitNum;
	public int bonus, health, attack, defence;
	// Use this for initialization
	void Start () {
		clubNum = ChangeClub.clubNum;
		print ("clubNum = " + clubNum);
		// Until the club has a recorded fight, every start sets each unit's bonus back to 15, less
		// the points already spent on its stats.
		if(MApplication.instance.profile.GetFightCount (clubNum) == 0) {
			for (int i = 0; i < 7; i++) {
					// Example: health 4, attack 3 and defence 2 leave a stored bonus of 15 - 4 - 3
					// - 2 = 6.
					MApplication.instance.profile.SetBonus(clubNum, i, 15 - MApplication.instance.profile.GetHealth(clubNum, i) - MApplication.instance.profile.GetAttack(clubNum, i) - MApplication.instance.profile.GetDefence(clubNum, i));
				}		
		}
	}
	
	// Update is called once per frame
	void Update () {
		// unitNum is read again every frame, so choosing another unit through ChangeUnit shows
		// that unit's values on the next frame.
		unitNum = ChangeUnit.unitNum;
		bonus = MApplication.instance.profile.GetBonus(clubNum, unitNum);
		health = MApplication.instance.profile.GetHealth(clubNum, unitNum);
		attack = MApplication.instance.profile.GetAttack(clubNum, unitNum);
		defence = MApplication.instance.profile.GetDefence(clubNum, unitNum);
		GameObject.Find ("LabelBonus").GetComponent<TextMesh> ().text = bonus.ToString ();
		GameObject.Find ("LabelHealth").GetComponent<TextMesh> ().text = health.ToString ();
		GameObject.Find ("LabelDef").GetComponent<TextMesh> ().text = defence.ToString ();
		GameObject.Find ("LabelAtk").GetComponent<TextMesh> ().text = attack.ToString ();

		PaintingButtons.PaintButtons (clubNum, unitNum);
	}

	/// <summary>
	/// The click sound plays before any check, so it is heard even when a branch returns early
	/// without changing anything.
	/// </summary>
	private void OnMouseDown()
	{
		GameObject.Find ("DownSnd").GetComponent<MSound>().play ();
		if (gameObject.name == "btnHealthAdd") 
		{
			// An add needs a free point. At zero bonus the click changes nothing.
			if(bonus == 0)
			{
				return;
			}
			// Each add moves one point from bonus to the stat and each minus moves it back, so a
			// unit's stats plus its bonus keep the same total.
			health++;
			MApplication.instance.profile.SetHealth(clubNum, unitNum, health);
			bonus--;
			MApplication.instance.profile.SetBonus(clubNum, unitNum, bonus);
		}
		if (gameObject.name == "btnHealthMinus") 
		{
			// A minus stops at zero, so this button never takes a stat below 0.
			if(health == 0)
			{
				return;
			}
			health--;
			MApplication.instance.profile.SetHealth(clubNum, unitNum, health);
			bonus++;
			MApplication.instance.profile.SetBonus(clubNum, unitNum, bonus);
		}

		if (gameObject.name == "btnDefAdd") 
		{
			if(bonus == 0)
			{
				return;
			}
			defence++;
			MApplication.instance.profile.SetDefence(clubNum, unitNum, defence);
			bonus--;
			MApplication.instance.profile.SetBonus(clubNum, unitNum, bonus);
		}
		if (gameObject.name == "btnDefMinus") 
		{
			if(defence == 0)
			{
				return;
			}
			defence--;
			MApplication.instance.profile.SetDefence(clubNum, unitNum, defence);
			bonus++;
			MApplication.instance.profile.SetBonus(clubNum, unitNum, bonus);
		}

		if (gameObject.name == "btnAtkAdd") 
		{
			if(bonus == 0)
			{
				return;
			}
			attack++;
			MApplication.instance.profile.SetAttack(clubNum, unitNum, attack);
			bonus--;
			MApplication.instance.profile.SetBonus(clubNum, unitNum, bonus);
		}
		if (gameObject.name == "btnAtkMinus") 
		{
			if(attack == 0)
			{
				return;
			}
			attack--;
			MApplication.instance.profile.SetAttack(clubNum, unitNum, attack);
			bonus++;
			MApplication.instance.profile.SetBonus(clubNum, unitNum, bonus);
		}

		// Scenes are loaded by name, so these strings must match scene names in the build.
		if (gameObject.name == "btnGO") 
		{
			Application.LoadLevel("Levels");
		}

		if(gameObject.name == "btn_club_ico")
		{
			Application.LoadLevel ("ChooseClub");
		} 
	}



}
