/*
 * Persists the player's progress and settings in PlayerPrefs, where each stat table is stored as
 * one semicolon-joined string of integers under its own key. Each getter writes a default when its
 * key is absent. Each setter re-reads the stored string, changes one slot, writes the whole string
 * back and flushes it through save(). The private arrays start as all-"0" defaults and afterwards
 * only cache the last parsed string, so the stored string, not the array, holds the real values.
 */
using UnityEngine;

public class BaseProfile {
	public int maxLevels = 20;
	/// <summary>
	/// Each stat array holds the text of one integer per slot, in the same form as the stored
	/// string, so values are parsed with int.Parse on every read.
	/// </summary>
	private string[] bonus;
	private string[] health;
	private string[] attack;
	private string[] defence;
	private string[] fightCount;
	private string[] vinCount;
	/// <summary>
	/// Split uses StringSplitOptions.None, which keeps empty entries, so slot positions never
	/// shift.
	/// </summary>
	private string[] sep;
	/// <summary>
	/// unitSlots is clubs * units (7 * 7 = 49) slots for per-unit stats. winSlots is clubs * clubVS
	/// (7 * 6 = 42) slots for wins against each other team.
	/// </summary>
	int unitSlots = 49;
	int winSlots = 42;
	int clubs = 7;
	int units = 7;
	/// <summary>
	/// clubVS equals clubs - 1, the number of opponent slots per club; the win index computes clubs
	/// - 1 directly instead of reading this field.
	/// </summary>
	int clubVS = 6;

	/// <summary>
	/// Every slot is filled with "0" so that a first Get or Set on a missing key stores a
	/// full-length default string. The Debug.Log calls only print what is currently stored.
	/// </summary>
	public BaseProfile() {
		bonus = new string[unitSlots];
		health = new string[unitSlots];
		attack = new string[unitSlots];
		defence = new string[unitSlots];
		fightCount = new string[clubs];
		vinCount = new string[winSlots];
		sep = new string[] {";"};

		for (int i = 0; i < unitSlots; i++) {
			bonus[i] = "0";
			health[i] = "0";
			attack[i] = "0";
			defence[i] = "0";
		}
		for(int i =0; i < winSlots; i++){
			vinCount[i] = "0";
		}
		for(int i =0; i < clubs; i++){
			fightCount[i] = "0";
		}
		Debug.Log("fightCountArray: "+PlayerPrefs.GetString("fightCountArray"));
		Debug.Log("vinCountArray: "+PlayerPrefs.GetString("vinCountArray"));
		Debug.Log("bonusArray: "+PlayerPrefs.GetString("bonusArray"));
		Debug.Log("healthArray: "+PlayerPrefs.GetString("healthArray"));
		Debug.Log("attackArray: "+PlayerPrefs.GetString("attackArray"));
		Debug.Log("defenceArray: "+PlayerPrefs.GetString("defenceArray"));

	}
	/// <summary>
	/// club must be 0 to 6. With no stored key, the default string is written and the all-zero
	/// cached array answers; otherwise the stored string is split again before indexing.
	/// </summary>
	public int GetFightCount(int club){
		if (!PlayerPrefs.HasKey("fightCountArray")) {
			PlayerPrefs.SetString("fightCountArray", string.Join(";", fightCount));
			save();
		}
		else{
			fightCount = PlayerPrefs.GetString("fightCountArray").Split(sep, System.StringSplitOptions.None);
		}
		return int.Parse(fightCount[club]);
	}
	/// <summary>
	/// Writing the default before reading means the split yields all seven entries; only the chosen
	/// slot changes, and the rest are written back as they were.
	/// </summary>
	public void SetFightCount(int club, int value){
		if (!PlayerPrefs.HasKey("fightCountArray")) {
			PlayerPrefs.SetString("fightCountArray", string.Join(";", fightCount));
		}
		fightCount = PlayerPrefs.GetString("fightCountArray").Split(sep, System.StringSplitOptions.None);
		fightCount[club] = value.ToString();
		PlayerPrefs.SetString("fightCountArray", string.Join(";", fightCount));
		save();
	}
	/// <summary>
	/// The win table is row-major by our club, with six opponent slots per row: clubUs 2 against
	/// clubVS 4 reads slot 2 * 6 + 4 = 16, so clubVS stays within 0 to 5 to remain in its row.
	/// </summary>
	public int GetVinCount(int clubUs, int clubVS){
		if (!PlayerPrefs.HasKey("vinCountArray")) {
			PlayerPrefs.SetString("vinCountArray", string.Join(";", vinCount));
			save();
		}
		else{
			vinCount = PlayerPrefs.GetString("vinCountArray").Split(sep, System.StringSplitOptions.None);
		}
		return int.Parse(vinCount[clubUs * (clubs - 1) + clubVS]);
	}
	public void SetVinCount(int clubUs, int clubVS, int value){
		if (!PlayerPrefs.HasKey("vinCountArray")) {
			PlayerPrefs.SetString("vinCountArray", string.Join(";", vinCount));
		}
		vinCount = PlayerPrefs.GetString("vinCountArray").Split(sep, System.StringSplitOptions.None);
		vinCount[clubUs * (clubs - 1) + clubVS] = value.ToString();
		PlayerPrefs.SetString("vinCountArray", string.Join(";", vinCount));
		save();
	}
	/// <summary>
	/// Per-unit tables use club * units + unit, seven slots per club, so club 2, unit 3 reads slot
	/// 2 * 7 + 3 = 17. GetHealth, GetAttack and GetDefence use the same default and index scheme.
	/// </summary>
	public int GetBonus(int club, int unit){
		if (!PlayerPrefs.HasKey("bonusArray")) {
			PlayerPrefs.SetString("bonusArray", string.Join(";", bonus));
			save();
		}
		else{
			bonus = PlayerPrefs.GetString("bonusArray").Split(sep, System.StringSplitOptions.None);
		}
		return int.Parse(bonus[club * units + unit]);
	}
	/// <summary>
	/// This is the same read-modify-write as SetFightCount, so a Set before any Get still stores a
	/// full 49-entry string with only this slot changed.
	/// </summary>
	public void SetBonus(int club, int unit, int value){
		if (!PlayerPrefs.HasKey("bonusArray")) {
			PlayerPrefs.SetString("bonusArray", string.Join(";", bonus));
		}
		bonus = PlayerPrefs.GetString("bonusArray").Split(sep, System.StringSplitOptions.None);
		bonus[club * units + unit] = value.ToString();
		PlayerPrefs.SetString("bonusArray", string.Join(";", bonus));
		save();
	}
	public int GetHealth(int club, int unit){
		if (!PlayerPrefs.HasKey("healthArray")) {
			PlayerPrefs.SetString("healthArray", string.Join(";", health));
			save();
		}
		else{
			health = PlayerPrefs.GetString("healthArray").Split(sep, System.StringSplitOptions.None);
		}
		return int.Parse(health[club * units + unit]);
	}
	public void SetHealth(int club, int unit, int value){
		if (!PlayerPrefs.HasKey("healthArray")) {
			PlayerPrefs.SetString("healthArray", string.Join(";", health));
		}
		health = PlayerPrefs.GetString("healthArray").Split(sep, System.StringSplitOptions.None);
		health[club * units + unit] = value.ToString();
		PlayerPrefs.SetString("healthArray", string.Join(";", health));
		save();
	}
	public int GetAttack(int club, int unit){
		if (!PlayerPrefs.HasKey("attackArray")) {
			PlayerPrefs.SetString("attackArray", string.Join(";",  attack));
			save();
		}
		else{
			attack = PlayerPrefs.GetString("attackArray").Split(sep, System.StringSplitOptions.None);
		}
		return int.Parse(attack[club * units + unit]);
	}
	public void SetAttack(int club, int unit, int value){
		if (!PlayerPrefs.HasKey("attackArray")) {
			PlayerPrefs.SetString("attackArray", string.Join(";", attack));
		}
		attack = PlayerPrefs.GetString("attackArray").Split(sep, System.StringSplitOptions.None);
		attack[club * units + unit] = value.ToString();
		PlayerPrefs.SetString("attackArray", string.Join(";", attack));
		save();
	}
	public int GetDefence(int club, int unit){
		if (!PlayerPrefs.HasKey("defenceArray")) {
			PlayerPrefs.SetString("defenceArray", string.Join(";", defence));
			save();
		}
		else{
			defence = PlayerPrefs.GetString("defenceArray").Split(sep, System.StringSplitOptions.None);
		}
		return int.Parse(defence[club * units + unit]);
	}
	public void SetDefence(int club, int unit, int value){
		if (!PlayerPrefs.HasKey("defenceArray")) {
			PlayerPrefs.SetString("defenceArray", string.Join(";", defence));
		}
		defence = PlayerPrefs.GetString("defenceArray").Split(sep, System.StringSplitOptions.None);
		defence[club * units + unit] = value.ToString();
		PlayerPrefs.SetString("defenceArray", string.Join(";", defence));
		save();
	}

	#region Settings

	/// <summary>
	/// Defaults are sound and music on (stored as 1/0 ints), volumes 1, and score and gold 0; each
	/// getter writes its default on first read so later HasKey checks succeed.
	/// </summary>
	public bool isSound {
		set {
			PlayerPrefs.SetInt("isSound", value ? 1 : 0);
			save();
		}
		get {
			if (!PlayerPrefs.HasKey("isSound")) {
				PlayerPrefs.SetInt("isSound", 1);
				save();
			}
			return PlayerPrefs.GetInt("isSound") == 1;
		}
	}

	public bool isMusic {
		set {
			PlayerPrefs.SetInt("isMusic", value ? 1 : 0);
			save();
		}
		get {
			if (!PlayerPrefs.HasKey("isMusic")) {
				PlayerPrefs.SetInt("isMusic", 1);
				save();
			}
			return PlayerPrefs.GetInt("isMusic") == 1;
		}
	}

	public float soundVolume {
		set {
			PlayerPrefs.SetFloat("soundVolume", value);
			save();
		}
		get {
			if (!PlayerPrefs.HasKey("soundVolume")) {
				PlayerPrefs.SetFloat("soundVolume", 1);
				save();
			}
			return PlayerPrefs.GetFloat("soundVolume");
		}
	}

	public float musicVolume {
		set {
			PlayerPrefs.SetFloat("musicVolume", value);
			save();
		}
		get {
			if (!PlayerPrefs.HasKey("musicVolume")) {
				PlayerPrefs.SetFloat("musicVolume", 1);
				save();
			}
			return PlayerPrefs.GetFloat("musicVolume");
		}
	}

	public int score {
		set {
			PlayerPrefs.SetInt("score", value);
			save();
		}
		get {
			if (!PlayerPrefs.HasKey("score")) {
				PlayerPrefs.SetInt("score", 0);
				save();
			}
			return PlayerPrefs.GetInt("score");
		}
	}

	public int gold {
		set {
			PlayerPrefs.SetInt("gold", value);
			save();
		}
		get {
			if (!PlayerPrefs.HasKey("gold")) {
				PlayerPrefs.SetInt("gold", 0);
				save();
			}
			return PlayerPrefs.GetInt("gold");
		}
	}

	/// <summary>
	/// Stars are stored under "level" plus the id, so id 5 uses "level5"; a level never played
	/// reads 0.
	/// </summary>
	public int getStars(int id) {
		if (!PlayerPrefs.HasKey("level" + id)) {
			PlayerPrefs.SetInt("level" + id, 0);
			save();
		}
		return PlayerPrefs.GetInt("level" + id);
	}

	public void setStars(int id, int value) {
		PlayerPrefs.SetInt("level" + id, value);
		save();
	}

	/// <summary>
	/// Through this setter maxLevel never falls: it stores value + 1 only when no key exists or the
	/// stored value is at most value. With 3 stored, levels = 3 stores 4, while levels = 1 changes
	/// nothing. With no key, || short-circuits, so the getter's default of 1 is not written first.
	/// </summary>
	public int levels {
		set {
			if (!PlayerPrefs.HasKey("maxLevel") || levels <= value) {
				Debug.Log("save");
				PlayerPrefs.SetInt("maxLevel", value + 1);
				save();
			}
		}
		get {
			if (!PlayerPrefs.HasKey("maxLevel")) {
				PlayerPrefs.SetInt("maxLevel", 1);
				save();
			}
			return PlayerPrefs.GetInt("maxLevel");
		}
	}



	/// <summary>
	/// Every setter and every default-writing getter calls this, so each change is flushed at once.
	/// </summary>
	public void save() {
		PlayerPrefs.Save();
	}

	#endregion

}
