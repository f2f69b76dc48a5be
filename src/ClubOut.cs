using UnityEngine;

public class ClubOut : MonoBehaviour {
	/// <summary>
	/// SetPict.win sets this to the name of the rival just beaten.
	/// </summary>
	public static string clubNameIsOut;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnMouseDown()
	{

	}
}
