using UnityEngine;

public class ClubSelected : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//при нажатии на кнопку загружаем новую сцену и ее объекты
	private void OnMouseDown()
	{
		GameObject.Find ("DownSnd").GetComponent<MSound>().play ();
	}

	private void OnMouseUp()
	{
		// The scene loads on release, while the click sound plays on press.
		Application.LoadLevel("pumping");
	}
}
