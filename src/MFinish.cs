/*
 * End-of-level overlay with a half-transparent backdrop and three buttons. Each button resets
 * Time.timeScale to 1 before loading a scene: MenuButton loads Menu, Resume loads pumping and
 * Replay reloads Game.
 */
using UnityEngine;

public class MFinish : MScene {

    public MLabel textLabel;

    public MFinish() { }

    protected override void InitGui() {

        base.InitGui();

        MSprite backSprite = back.GetComponent(typeof(MSprite)) as MSprite;
        backSprite.alpha = 0.5f;

        getButton("MenuButton").onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();

        };
        getButton("MenuButton").onClick = delegate(MButton a)
        {
            // Game sets timeScale to 0 when this overlay opens, and timeScale persists across
            // scene loads, so it must be reset here.
            Time.timeScale = 1;
            getSound("UpSnd").play();
            Application.LoadLevel("Menu");
        };

        getButton("Resume").onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();

        };
        getButton("Resume").onClick = delegate(MButton a)
        {
            Time.timeScale = 1;
            getSound("UpSnd").play();
            Application.LoadLevel("pumping");
        };

        getButton("Replay").onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();

        };
        getButton("Replay").onClick = delegate(MButton a)
        {
            Time.timeScale = 1;
            getSound("UpSnd").play();
            Application.LoadLevel("Game");
        };

        distribToLayer();
    }
    /// <summary>
    /// This override only puts textLabel's renderer on the ui sorting layer; base.distribToLayer is
    /// not called.
    /// </summary>
    public override void distribToLayer() {


        textLabel.gameObject.renderer.sortingLayerName = "ui";

    }

}
