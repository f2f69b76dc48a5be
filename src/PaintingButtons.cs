/*
 * Sets how the stat-adjust buttons for one unit of one club look and whether they can be clicked,
 * using the profile held by MApplication.instance. The three add buttons follow the unit's bonus
 * together, while each minus button follows its own stat. Every button is found by its scene name
 * on each call, so those objects must exist whenever PaintButtons runs.
 */
using UnityEngine;

public class PaintingButtons : MonoBehaviour {

	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	public static void PaintButtons(int clubNum, int unitNum){
		// A zero bonus grays all three add buttons and disables their colliders, which stops
		// clicks from reaching them. The paired != 0 block does the opposite, so each call leaves
		// every button in a definite state whatever it was before.
		if (MApplication.instance.profile.GetBonus (clubNum, unitNum) == 0)
		{
			GameObject.Find ("btnHealthAdd").GetComponent<SpriteRenderer> ().color = Color.gray;
			GameObject.Find ("btnHealthAdd").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("btnDefAdd").GetComponent<SpriteRenderer> ().color = Color.gray;
			GameObject.Find ("btnDefAdd").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("btnAtkAdd").GetComponent<SpriteRenderer> ().color = Color.gray;
			GameObject.Find ("btnAtkAdd").GetComponent<BoxCollider2D> ().enabled = false;
		}

		if (MApplication.instance.profile.GetBonus (clubNum, unitNum) != 0)
		{
			GameObject.Find ("btnHealthAdd").GetComponent<SpriteRenderer> ().color = Color.white;
			GameObject.Find ("btnHealthAdd").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("btnDefAdd").GetComponent<SpriteRenderer> ().color = Color.white;
			GameObject.Find ("btnDefAdd").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("btnAtkAdd").GetComponent<SpriteRenderer> ().color = Color.white;
			GameObject.Find ("btnAtkAdd").GetComponent<BoxCollider2D> ().enabled = true;
		}
		// Each minus button is handled the same way against its own stat. For example, health 0
		// grays and disables btnHealthMinus, while health 3 turns it white and enables it again.
		if (MApplication.instance.profile.GetHealth (clubNum, unitNum) == 0)
		{
			GameObject.Find ("btnHealthMinus").GetComponent<SpriteRenderer> ().color = Color.gray;
			GameObject.Find ("btnHealthMinus").GetComponent<BoxCollider2D> ().enabled = false;
		}

		if (MApplication.instance.profile.GetHealth (clubNum, unitNum) != 0)
		{
			GameObject.Find ("btnHealthMinus").GetComponent<SpriteRenderer> ().color = Color.white;
			GameObject.Find ("btnHealthMinus").GetComponent<BoxCollider2D> ().enabled = true;
		}

		if (MApplication.instance.profile.GetDefence (clubNum, unitNum) == 0)
		{
			GameObject.Find ("btnDefMinus").GetComponent<SpriteRenderer> ().color = Color.gray;
			GameObject.Find ("btnDefMinus").GetComponent<BoxCollider2D> ().enabled = false;
		}

		if (MApplication.instance.profile.GetDefence (clubNum, unitNum) != 0)
		{
			GameObject.Find ("btnDefMinus").GetComponent<SpriteRenderer> ().color = Color.white;
			GameObject.Find ("btnDefMinus").GetComponent<BoxCollider2D> ().enabled = true;
		}

		if (MApplication.instance.profile.GetAttack (clubNum, unitNum) == 0)
		{
			GameObject.Find ("btnAtkMinus").GetComponent<SpriteRenderer> ().color = Color.gray;
			GameObject.Find ("btnAtkMinus").GetComponent<BoxCollider2D> ().enabled = false;
		}

		if (MApplication.instance.profile.GetAttack (clubNum, unitNum) != 0)
		{
			GameObject.Find ("btnAtkMinus").GetComponent<SpriteRenderer> ().color = Color.white;
			GameObject.Find ("btnAtkMinus").GetComponent<BoxCollider2D> ().enabled = true;
		}
	}



}
