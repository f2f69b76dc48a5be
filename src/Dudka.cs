using UnityEngine;

public class Dudka : MonoBehaviour {
	public static bool dooo;
	public static bool berserk;
	// Use this for initialization
	void Start () {
		dooo = false;
		berserk = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		dooo = true;
		// The upper bound is excluded, so one of sndDooo0 to sndDooo2 plays.
		int rand = Random.Range (0, 3);
		GameObject.Find ("sndDooo"+rand).GetComponent<MSound>().play ();
		berserk = true;
		// Berserk ends 3 seconds after the latest press, whether or not the button is still held.
		CancelInvoke("endBerserk");
		Invoke("endBerserk", 3f);

	}

	void OnMouseUp()
	{
		dooo = false;
	}

	void endBerserk()
	{
		berserk = false;
	}
}
