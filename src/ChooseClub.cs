/*
 * Club-selection screen. It wires the back button to return to Menu with press and release sounds,
 * and sets the heading from the device's system language.
 */
using UnityEngine;

public class ChooseClub : MScene {

    public MLabel label;
    private string labelText;

    public ChooseClub() { }

    // Use this for initialization
    protected override void InitGui() {

        base.InitGui();

        // onDown plays the press sound and onClick plays the release sound before the scene loads;
        // the other screens use the same pairing.
        getButton("BackBtn").onClick = delegate(MButton a)
        {
            getSound("UpSnd").play();
            Application.LoadLevel("Menu");
        };
        getButton("BackBtn").onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();
        };
        distribToLayer();

        // The switch matches the enum name of Application.systemLanguage; any language not listed,
        // including English, falls through to the default text.
        switch (Application.systemLanguage.ToString())
        {
            case "German":
                labelText = "ein Team wählen"; break;
            case "Polish":
                labelText = "Wybierz drużynę!"; break;
            case "Portuguese":
                labelText = "Escolhe uma equipa!"; break;
            case "Spanish":
                labelText = "¡Elige un equipo!"; break;
            case "French":
                labelText = "Choisissez l'équipe!"; break;
            case "Chinese":
                labelText = " 选择球队"; break;
            case "Japanese":
                labelText = "チームの選択"; break;
            case "Italian":
                labelText = "Scegli una squadra!"; break;
            case "Korean":
                labelText = "팀을 선택해주세요"; break;
            default:
                labelText = "Choose a team!"; break;
        }

        label.text = labelText;
    }

    /// <summary>
    /// Hardware back leads to Menu, the same target as BackBtn.
    /// </summary>
    protected override void OnBackClick() {
        base.OnBackClick();
        Application.LoadLevel("Menu");
    }

}
