/*
 * Spawns both teams when a fight starts. It places seven copies of the player's club prefab on the
 * left and seven of the opponent's on the right, in matching vertical columns. Both club names
 * come from statics set in earlier scenes. Player units get health, attack and defence from the
 * profile slot by slot. Enemy units get only damageRand here, because UnitController.Start works
 * out their stats.
 */
using UnityEngine;

public class CreateUnits : MonoBehaviour {
	public GameObject UnitBarcelona;
	public GameObject UnitChelsea;
	public GameObject UnitJuventus;
	public GameObject UnitLiverpool;
	public GameObject UnitManchester;
	public GameObject UnitMilan;
	public GameObject Unitzenit;

	private string clubNameUser;
	private string clubNameEnemy;
	private float shift;
	private float posX;
	private int clubNum;

	// Use this for initialization
	void Start () {
		// One random posX serves both teams, so the two columns mirror each other across x = 0, at
		// a distance of 2.5 to 2.7.
		posX = Random.Range(2.5f,2.7f);

		// Sets time to run at normal speed when the fight scene starts, so physics and Invoke
		// delays run at 1x.
		Time.timeScale = 1;

		clubNameEnemy = ChooseVSClub.tmpClubName;
		clubNameUser = ChangeClub.clubNameCurrent;
		clubNum = ChangeClub.clubNumCurrent;

		print ("моя команда - " + clubNameUser + " номер команды = " + clubNum);
		print ("команда соперника - " + clubNameEnemy);

		shift = 1.4f;
		createUnitUs(clubNameUser);
		createUnitEnemy(clubNameEnemy);

	}
	
	// Update is called once per frame
	void Update () {

	}



	public void createUnitUs(string clubName)
	{
		GameObject Unit = new GameObject ();
		for(int i = 0; i < 7; i++)
		{
			// Rows sit at y = -3.5 + i * 1.4, which gives -3.5, -2.1 and so on up to 4.9 for the
			// seventh unit.
			Vector3 position = new Vector3(-posX,-3.5f + i*shift,0);
			switch (clubName){
			case "barcelona":
				Unit = Instantiate(UnitBarcelona, position, Quaternion.identity) as GameObject;
				break;
			case "chelsea":
				Unit = Instantiate(UnitChelsea, position, Quaternion.identity) as GameObject;
				break;
			case "juventus":
				Unit = Instantiate(UnitJuventus, position, Quaternion.identity) as GameObject;
				break;
			case "liverpool":
				Unit = Instantiate(UnitLiverpool, position, Quaternion.identity) as GameObject;
				break;
			case "manchester":
				Unit = Instantiate(UnitManchester, position, Quaternion.identity) as GameObject;
				break;
			case "milan":
				Unit = Instantiate(UnitMilan, position, Quaternion.identity) as GameObject;
				break;
			case "zenit":
				Unit = Instantiate(Unitzenit, position, Quaternion.identity) as GameObject;
				break;
			} 
			// UnitController and SetPict tell the two sides apart by this exact name.
			Unit.name = "UnitUs";
			Unit.GetComponent<UnitController>().clubNum = clubNum;
			// Unit i takes the stats stored for slot i of the player's club.
			Unit.GetComponent<UnitController>().health = MApplication.instance.profile.GetHealth(clubNum, i);
			Unit.GetComponent<UnitController>().attackUs = MApplication.instance.profile.GetAttack(clubNum, i);
			Unit.GetComponent<UnitController>().defence = MApplication.instance.profile.GetDefence(clubNum, i);
			// The integer Random.Range leaves out its upper bound, so this is 1 or 2. It is the
			// damage taken when the opponent's attack does not exceed this unit's defence.
			Unit.GetComponent<UnitController>().damageRand = Random.Range(1,3);
		}

	}

	public void createUnitEnemy(string clubName)
	{
		GameObject Unit = new GameObject ();
		for(int i = 0; i < 7; i++)
		{
			Vector3 position = new Vector3(posX,-3.5f + i*shift,0);
			switch (clubName){
			case "barcelona":
				Unit = Instantiate(UnitBarcelona, position, Quaternion.identity) as GameObject;
				break;
			case "chelsea":
				Unit = Instantiate(UnitChelsea, position, Quaternion.identity) as GameObject;
				break;
			case "juventus":
				Unit = Instantiate(UnitJuventus, position, Quaternion.identity) as GameObject;
				break;
			case "liverpool":
				Unit = Instantiate(UnitLiverpool, position, Quaternion.identity) as GameObject;
				break;
			case "manchester":
				Unit = Instantiate(UnitManchester, position, Quaternion.identity) as GameObject;
				break;
			case "milan":
				Unit = Instantiate(UnitMilan, position, Quaternion.identity) as GameObject;
				break;
			case "zenit":
				Unit = Instantiate(Unitzenit, position, Quaternion.identity) as GameObject;
				break;
			} 
			// No health, attack or defence are set for the enemy. UnitController.Start derives
			// them from the player's win count.
			Unit.name = "UnitThey";
			Unit.GetComponent<UnitController>().damageRand = Random.Range(1,3);
		}		
	}
}
