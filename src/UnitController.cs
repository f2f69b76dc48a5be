/*
 * Drives one fighter. It keeps the unit heading to the origin, swaps in the berserk attack, takes
 * damage on collisions and retires the unit once its bar drops below zero. The unit's role comes
 * from the name CreateUnits gave it, UnitUs or UnitThey. Start fixes the base attack, or for an
 * enemy derives its stats from the player's wins. FixedUpdate then updates the current attack
 * every step, and OnCollisionEnter2D reads the other unit's attack.
 */
using UnityEngine;

public class UnitController : MonoBehaviour {

	public Vector3 target;
	public float speed = 5.0f;
	private Vector2 velocity;
	public float strikeForce = 50.0f;
	private bool trig;
	private bool goOut;

	public int health;
	public int attack;
	public int defence;
	public int attackUs;
	private int attackThey;

	public int clubNum;
	private int attackBerserk;
	private int attackStat;

	public ProgressBar progressBar;
	private int setBonus;
	private Animator anim;
	public int damageRand;

	private int vinSum;
	// Use this for initialization
	void Start() {

		clubNum = ChangeClub.clubNumCurrent;

		if (gameObject.name == "UnitUs") {
			attackStat = attackUs;
			attackBerserk = attackUs + 5;
		}
		if (gameObject.name == "UnitThey") {
			vinSum = 0;
			print ("clubNum = " + clubNum);
			for(int i = 0; i <6; i++)
			{
				vinSum += MApplication.instance.profile.GetVinCount(clubNum, i);
			}
			print("UnitController vinSum = " + vinSum);
			if(vinSum == 0)
			{
				setBonus = 5;
			}
			else
			{
				// Enemy stats grow with the player's wins: 0 wins gives 5, 1 gives (1 + 1) * 5 + 1
				// = 11, and 5 gives 31.
				setBonus = (vinSum + 1) * 5 + 1;
			}
			health = setBonus;
			attackThey = setBonus;
			defence = setBonus;
		}

		anim = GetComponent<Animator>();

		if(progressBar != null){
			// The bar starts full at the unit's starting health, so the fill shows remaining
			// health as a share of that start.
			progressBar.znachenie = health;
			progressBar.startfill = health;
		}
		SetVelocity();
	}
	
	void SetVelocity()
	{
		target = new Vector3 (0f, 0f, 0f);
		Vector3 movement = target - gameObject.transform.position;
		// Speed is divided by mass. For example, speed 5 and mass 2 move the unit at 2.5 units per
		// second toward the origin.
		velocity = movement.normalized * (speed / rigidbody2D.mass);
		gameObject.rigidbody2D.velocity = velocity;
	}
	
	void FixedUpdate(){

		anim.SetBool("goOut", goOut);

		if(Dudka.dooo && gameObject.name == "UnitUs")
		{
			gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load <Sprite>("img/doo");
		}

		if (Dudka.berserk && gameObject.name == "UnitUs") 
		{
			// While Dudka.berserk is on, player units fight with 5 extra attack. Otherwise they go
			// back to the stored attackStat.
			attackUs = attackBerserk;
		}
		else 
		{
			attackUs = attackStat;
		}

		if(gameObject.name == "UnitUs")
		{
			attack = attackUs;
		}
		if(gameObject.name == "UnitThey")
		{
			attack = attackThey;
		}
		if (!goOut) {
			// Velocity is reset only beyond 3 units from the origin, so near the centre units
			// bounce freely after collisions.
			if (Mathf.Abs ((transform.position - target).magnitude) > 3) {
				SetVelocity ();
				trig = false;
			}
		} else {
			gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load <Sprite>("img/dummy");
			speed = 0;
			rigidbody2D.drag = 1;
		}
		// Units on the right are turned 180 degrees about y so that they face left.
		if (gameObject.transform.position.x > 0) {
			gameObject.transform.rotation = Quaternion.Euler (0, 180, 0);
		} else {
			gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
		}
		// The unit retires only when the bar goes below zero, so it keeps fighting at exactly 0.
		// goOut latches, so diePic runs once per unit.
		if(progressBar != null && progressBar.znachenie < 0 && !goOut)
		{
			goOut = true;
			GameObject.Find("Back").GetComponent<SetPict>().diePic(gameObject.name);
			transform.GetChild(1).active = false;
		}
	}

	void OnCollisionEnter2D (Collision2D coll){
		// Hits from borders, from retired units and from units with the same name, which are
		// teammates, are ignored.
		if(progressBar != null && coll.gameObject.name != "Border" && !coll.gameObject.GetComponent<UnitController>().goOut  && coll.gameObject.name != this.gameObject.name)
		{
			gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load <Sprite>("img/boom");
			Invoke ("boom", 0.3f);
			// Example: attack 8 against defence 5 deals 3. Attack 4 against defence 5 deals
			// damageRand instead, which is 1 or 2.
			int damage = coll.gameObject.GetComponent<UnitController> ().attack - defence;
			if(damage > 0)
			{
			health = health - damage;
			progressBar.minusValue (damage);
			}
			if(damage <= 0)
			{
			health = health - damageRand;
			progressBar.minusValue (damageRand);
			}

			int sndNumber = Random.Range(0, 3);
			GameObject.Find("sndPinch"+sndNumber.ToString()).GetComponent<MSound>().play();

			trig = true;
		}
	}

	void boom (){
		gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load <Sprite>("img/dummy");
	}
}
