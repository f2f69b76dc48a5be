using UnityEngine;

public class Unit : MonoBehaviour {
	/// <summary>
	/// Public fields, so the values can be set in the Inspector.
	/// </summary>
	public int bonus, health, defence, attack;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
