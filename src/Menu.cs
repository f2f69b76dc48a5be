/*
 * Main menu that looks up its controls by name and wires only those that exist, so each null check
 * lets a layout leave a control out. Play leads to ChooseClub and Settings to the Settings scene.
 * More spawns the moreGames prefab, and hardware back quits the application.
 */
using UnityEngine;

public class Menu : MScene {

    public GameObject moreGames;
   
    private MButton SettingsBtn;
  
    private MButton PlayBtn;
  
    private MLabel Title;


    private MButton MoreBtn;
    private MLabel moreGamesLabel;

    public MUIComponent Logo;

    public Menu() { 
    
    }

    // Use this for initialization
    protected override void InitGui() {

        base.InitGui();

        SettingsBtn = getButton("SettingsBtn");
        PlayBtn = getButton("PlayBtn");
        Title = getLabel("Title");
        MoreBtn = getButton("MoreBtn");
        moreGamesLabel = getLabel("moreGamesLabel");
        if (SettingsBtn != null) {
            SettingsBtn.onClick = delegate(MButton a) {
                getSound("UpSnd").play();
                Application.LoadLevel("Settings");
            };
            SettingsBtn.onDown = delegate(MButton a) {
                getSound("DownSnd").play();
            };
        }
        if (PlayBtn != null) {
            PlayBtn.onClick = delegate(MButton a) {
                getSound("UpSnd").play();
                Application.LoadLevel("ChooseClub");
            };
            PlayBtn.onDown = delegate(MButton a) {
                getSound("DownSnd").play();
            };
        }

        if (Title != null) {
            Title.text = Localization.getText("title");
            // When Localization's lang is 2, the text title is hidden and the Logo renderer is
            // shown instead; Logo is not null-checked, so it must be assigned.
            if (Localization.instance.lang == 2)
            {
                Title.renderer.enabled = false;
                Logo.renderer.enabled = true;
            }
        }

        if (MoreBtn != null)
        {
            // Each click instantiates a new copy of moreGames and plays no sound.
            MoreBtn.onClick = delegate(MButton a)
            {
                Instantiate(moreGames);
            };
        }

        // Sorting order 1 on the ui layer draws this label above order-0 renderers on that layer.
        if (moreGamesLabel != null)
        {
            moreGamesLabel.renderer.sortingLayerName = "ui";
            moreGamesLabel.renderer.sortingOrder = 1;

        }

        distribToLayer();
    }

   

    #region MScene overrides

    protected override void OnBackClick() {
        base.OnBackClick();
        Application.Quit();
    }

    #endregion
}
