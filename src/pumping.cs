/*
 * Scene whose BackBtn returns to ChooseClub with press and release sounds.
 */
using UnityEngine;

public class pumping : MScene
{
    public pumping() { }

    // Use this for initialization
    protected override void InitGui()
    {

        base.InitGui();

        getButton("BackBtn").onClick = delegate(MButton a)
        {
            getSound("UpSnd").play();
            Application.LoadLevel("ChooseClub");
        };
        getButton("BackBtn").onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();
        };

        distribToLayer();
    }

    /// <summary>
    /// Hardware back goes to Menu, skipping the ChooseClub scene that BackBtn returns to.
    /// </summary>
    protected override void OnBackClick()
    {
        base.OnBackClick();
        Application.LoadLevel("Menu");
    }
}
