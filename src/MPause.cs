/*
 * Pause overlay. Resume hides this object in place, restores time and re-enables the game's pause
 * button, while MenuButton and Replay reset time and then load Menu or Game.
 */
using UnityEngine;

public class MPause : MScene {

    /// <summary>
    /// pause is the game's PauseBtn, which Game hides and disables while this overlay shows; Resume
    /// undoes both.
    /// </summary>
    public MButton pause;
    public MUIComponent textLabel;
   

    public MPause() { }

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
            getSound("UpSnd").play();
            Time.timeScale = 1;
            this.gameObject.SetActive(false);
            pause.alpha = 1.0f;
            pause.collider.enabled = true;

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
        // The title text comes from Localization under the key "pause".
        textLabel.GetComponent<MLabel>().text = Localization.getText("pause");
        distribToLayer();
    }
    /// <summary>
    /// As in MFinish, this only puts textLabel's renderer on the ui layer.
    /// </summary>
    public override void distribToLayer() {

       
        textLabel.gameObject.renderer.sortingLayerName = "ui";
       
    }

}
