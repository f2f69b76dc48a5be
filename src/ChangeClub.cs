/*
 * Cycles through the clubs in ClubsArray.clubName with the left and right arrow buttons. For the
 * selected club it shows the icon, seven unit pictures and a wreath or blank sprite. clubNum is
 * static and resets to 0 on Start. setClubIcon publishes the chosen name and index in
 * clubNameCurrent and clubNumCurrent, which later scenes read.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class ChangeClub : MonoBehaviour 
{
	public SpriteRenderer clubIcon;
	public SpriteRenderer venok;
	public static int clubNum;
	private List<string> clubName;
	public List<SpriteRenderer> Units;
	public static string clubNameCurrent;
	public static int clubNumCurrent;
	public static int vinSum;

	// Use this for initialization
	void Start () 
	{
		clubNum = 0;
		// This refers to the static list, so ClubsArray.Start must have run first or clubName is
		// null here.
		clubName = ClubsArray.clubName;
		setClubIcon();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	private void OnMouseDown()
	{
		GameObject.Find ("DownSnd").GetComponent<MSound> ().play ();
		if(gameObject.name == "arrow_left")
		{
			// Wraps round: left from 0 becomes 7 and then 6, and right from 6 becomes -1 and then
			// 0, so clubNum stays within 0 to 6.
			if(clubNum == 0)
			{
				clubNum = 7;
			}
			clubNum--;

		}
		if(gameObject.name == "arrow_right")
		{
			
			if(clubNum == 6)
			{
				clubNum = -1;
			}
			clubNum++;
		}
		print("clubNum = " + clubNum);
		setClubIcon();
	}

	private void setClubIcon()
	{
		vinSum = 0;
		// Adds the win flags against the six possible opponents. The wreath shows only when all
		// six read 1.
		for(int i = 0; i<6; i++)
		{
			vinSum += MApplication.instance.profile.GetVinCount(clubNum, i);
		}
		print("vinSum = " + vinSum);
		if(vinSum == 6)
		{
			venok.sprite = Resources.Load <Sprite>("img/venok");
		}
		else
		{
			venok.sprite = Resources.Load <Sprite>("img/dummy");
		}
		//загружаем иконку текущего клуба
		clubIcon.sprite = Resources.Load <Sprite>("img/"+clubName[clubNum]+"/club_icon");

		//загружаем иконки юнитов текущего клуба
		for(int i = 0; i<7; i++)
		{
			Units[i].sprite = Resources.Load <Sprite>("img/"+clubName[clubNum]+"/pict_unit_"+i);
			//присваеваем текущим параметрам имя клба и номер
			clubNameCurrent = clubName[clubNum];
			clubNumCurrent = clubNum;
		}
	}
}
