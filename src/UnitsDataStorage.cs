/*
 * Loads stats for a unit id into static fields. Ids 1 to 6 give a bonus of 10 times the id, id 0
 * gives 70, and every case sets health, defence and attack to 0. Start loads id 1.
 */
using UnityEngine;

public class UnitsDataStorage : MonoBehaviour {
	public static int bonus, health, defence, attack;
	
	// Use this for initialization
	public void Start () 
	{
		UnitsData (1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// An id outside 0 to 6 matches no case and leaves the static fields as they were.
	/// </summary>
	public static void UnitsData(int unitId)
	{
		switch (unitId) 
		{
			// Id 0 does not follow the 10-times-id pattern: it gets 70.
			case 0:
				bonus = 70;
				health = 0;
				defence = 0;
				attack = 0;
                break;
			case 1:
				bonus = 10;
				health = 0;
				defence = 0;
				attack = 0;
				break;
			case 2:
				bonus = 20;
				health = 0;
				defence = 0;
				attack = 0;
				break;
			case 3:
				bonus = 30;
				health = 0;
				defence = 0;
				attack = 0;
				break;
			case 4:
				bonus = 40;
				health = 0;
				defence = 0;
				attack = 0;
				break;
			case 5:
				bonus = 50;
				health = 0;
				defence = 0;
				attack = 0;
				break;
			case 6:
				bonus = 60;
				health = 0;
				defence = 0;
				attack = 0;
				break;
		}
	}
}
