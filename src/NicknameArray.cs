/*
 * Maps a club name to a list of seven fan nicknames and stores it in the static nickname field,
 * where other code reads it after calling nicknamefans.
 */
using UnityEngine;
using System.Collections.Generic;

public class NicknameArray : MonoBehaviour {
	public static List<string> nickname;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each match replaces nickname with a new list. An unmatched name leaves the previous list in
	/// place, or null if none was ever set.
	/// </summary>
	public static void nicknamefans(string clubName){
		switch(clubName){
		case "barcelona":
			// All switch sections share one scope, so the later cases reuse this variable without
			// declaring it again. Each of them assigns it before use.
			List<string> structNickName = new List<string>();
			// Every list holds seven names, the same count as the units per club used across the
			// code.
			structNickName.Add("Lunatic");
			structNickName.Add("Bones");
			structNickName.Add("Mutant");
			structNickName.Add("Rock");
			structNickName.Add("Hitman");
			structNickName.Add("Sneaky");
			structNickName.Add("Titan");
			nickname = structNickName;
			break;
		case "chelsea":
			structNickName = new List<string>();
			structNickName.Add("Hossman");
			structNickName.Add("Monster");
			structNickName.Add("Bruiser");
			structNickName.Add("Cannibal");
			structNickName.Add("Hangman");
			structNickName.Add("Skyfall");
			structNickName.Add("Master");
			nickname = structNickName;
			break;
		case "juventus":
			structNickName = new List<string>();
			structNickName.Add("Villain");
			structNickName.Add("Giant");
			structNickName.Add("Ogre");
			structNickName.Add("Kukoba");
			structNickName.Add("Big Man");
			structNickName.Add("Big Pun");
			structNickName.Add("Bear");
			nickname = structNickName;
			break;
		case "liverpool":
			structNickName = new List<string>();
			structNickName.Add("Jaguar");
			structNickName.Add("Wolfman");
			structNickName.Add("Maniac");
			structNickName.Add("Savage");
			structNickName.Add("Rage");
			structNickName.Add("Reptile");
			structNickName.Add("Wildkid");
			nickname = structNickName;
			break;
		case "manchester":
			structNickName = new List<string>();
			structNickName.Add("Rocket");
			structNickName.Add("Warrior");
			structNickName.Add("Cyborg");
			structNickName.Add("Ninja");
			structNickName.Add("Venom");
			structNickName.Add("Reaper");
			structNickName.Add("Rebel");
			nickname = structNickName;
			break;
		case "milan":
			structNickName = new List<string>();
			structNickName.Add("Thunder");
			structNickName.Add("Racoon");
			structNickName.Add("Toxic");
			structNickName.Add("Flash");
			structNickName.Add("Spider");
			structNickName.Add("Ghost");
			structNickName.Add("Crusher");
			nickname = structNickName;
			break;
		case "zenit":
			structNickName = new List<string>();
			// These names are in Cyrillic, so any font that displays them needs those glyphs.
			structNickName.Add("Кабан");
			structNickName.Add("Танк");
			structNickName.Add("Дэнчик");
			structNickName.Add("Злыдень");
			structNickName.Add("Упырь");
			structNickName.Add("Свинокол");
			structNickName.Add("Зубило");
			nickname = structNickName;
			break;
		}
	}

}
