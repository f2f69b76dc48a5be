/*
 * Builds the fixed list of seven club names at Start and publishes it in the static clubName. Its
 * order sets the club indices that other scripts use, and each name is also a folder under img/
 * for resource loading.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class ClubsArray : MonoBehaviour {
	public static List<string> clubName;

	// Use this for initialization
	void Start () {
		List<string> structClubName = new List<string>();
		structClubName.Add("barcelona");
		structClubName.Add("chelsea");
		structClubName.Add("juventus");
		structClubName.Add("liverpool");
		structClubName.Add("manchester");
		structClubName.Add("milan");
		structClubName.Add("zenit");

		clubName = structClubName;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
