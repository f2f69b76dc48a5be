/*
 * Lets the player step through seven units (index 0–6) with left and right arrow clicks. The index
 * is a static field shared by every arrow. Each frame, the number sprite, the unit picture, the
 * bonus label and the nickname are redrawn from it.
 */
using UnityEngine;

public class ChangeUnit : MonoBehaviour {

    public SpriteRenderer unitNumber;
    public SpriteRenderer unitPict;
    public static int unitNum;
    string clubName;

    void Start () {
        clubName = ChangeClub.clubNameCurrent;
        unitNum = 0;
    }

    void Update () {
        GameObject.Find ("LabelBonus").GetComponent<TextMesh>().text = UnitsDataStorage.bonus.ToString ();
        unitNumber.sprite = Resources.Load<Sprite> ("img/lbl" + unitNum.ToString());
        unitPict.sprite = Resources.Load<Sprite> ("img/" + clubName +"/pict_unit_" + unitNum.ToString ());
        NicknameArray.nicknamefans (clubName);
        GameObject.Find ("Nickname").GetComponent<TextMesh>().text = NicknameArray.nickname[unitNum];
    }

    private void OnMouseDown(){
        GameObject.Find ("DownSnd").GetComponent <MSound> ().play ();
        // The wrap works like this: left at 0 sets 7, then decrements to 6, and right at 6 sets
        // -1, then increments to 0, so the index stays in 0–6.
        if (gameObject.name == "arrow_left") {
            if (unitNum == 0) {
                unitNum = 7;
            }
            unitNum--;
        }

        if (gameObject.name == "arrow_right") {
            if (unitNum == 6) {
                unitNum = -1;
            }
            unitNum++;
        }

        UnitsDataStorage.UnitsData (unitNum);
    }

}
