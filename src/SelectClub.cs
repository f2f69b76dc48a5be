using UnityEngine;

public class SelectClub : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("img/" + ChangeClub.clubNameCurrent + "/club_icon");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void OnMouseUp()
	{
		GameObject.Find ("DownSnd").GetComponent <MSound> ().play ();
		// ChooseClub must be a scene included in the build to load by name.
		Application.LoadLevel ("ChooseClub");
	}
}
