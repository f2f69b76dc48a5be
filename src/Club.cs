using UnityEngine;
using System.Collections.Generic;

public class Club : MonoBehaviour {
	/// <summary>
	/// One entry per unit index, seven in all, filled in Start.
	/// </summary>
	public List<Unit> Units;

	// Use this for initialization
	void Start () {
		Units = new List<Unit>();
		for(int i = 0; i < 7; i++)
		{
			Units.Add(new Unit());
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
