using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Rival-selection button. Each button shows one rival and marks it if the current club has already
/// beaten it.
/// </summary>
public class ChooseVSClub : MonoBehaviour {
	private List<string> clubNameVS;
	public string clubVS;
	public static string tmpClubName;
	private int clubNum;
	public static int clubVSNomer;
	// Use this for initialization
	void Start () {
		//clubNumCurrent - текущая команда (через нее будет определяться клуб соперника)
			print(ChangeClub.clubNameCurrent);

		clubNameVS = new List<string>();

		clubNameVS.AddRange(ClubsArray.clubName);
		// The player's own club is removed, so indices here run 0 to 5 over rivals only and differ
		// from the ClubsArray numbering.
		clubNameVS.Remove(ChangeClub.clubNameCurrent);
		clubNum = ChangeClub.clubNumCurrent;

		 // Each button's tag must hold its rival index as an integer, because int.Parse throws on
		 // any other tag.
		 for(int i=0; i<clubNameVS.Count; i++)
		{
			// The button is matched to its rival by object name, "btnClub_" plus the index.
			if(gameObject.name == "btnClub_"+i)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load <Sprite>("img/"+clubNameVS[i]+"/club_icon");
				clubVS = clubNameVS[i];
			}
			//отмечаем кнопками клубы, которых мы уже победили
			if(MApplication.instance.profile.GetVinCount(clubNum, i) == 1 && i == int.Parse(gameObject.tag))
			{
				gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load <Sprite>("img/KubokWin");
				print(gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite.name);
				// With the collider off, OnMouseDown no longer fires, so a beaten rival cannot be
				// picked again.
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
			//иначе даем возможность играть с этим клубом
			else if(MApplication.instance.profile.GetVinCount(clubNum, i) != 1 && i == int.Parse(gameObject.tag))
			{
				gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load <Sprite>("img/dummy");
			}

		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void OnMouseDown()
	{
		GameObject.Find ("DownSnd").GetComponent<MSound> ().play ();
		// This is an index into the rival-only list, the same index SetPict.win uses to record the
		// win.
		clubVSNomer = clubNameVS.IndexOf(clubVS);
		print("противник - " + clubNum + " номер - " + clubVSNomer);
		//передаем имя клуба в новую сцену
		tmpClubName = clubVS;
		//загружаем ресурсы из названия клуба соперника и запускаем сцену
		Application.LoadLevel ("Game");
	}
}
