/*
 * Level-list screen whose back button and hardware back both lead to the pumping scene, with press
 * and release sounds on BackBtn.
 */
using System.Collections.Generic;
using UnityEngine;

public class Levels : MScene {

    public GameObject tile;
  
    public int cols = 5;
    public int raws = 2;

    private List<GameObject> btns;

    public Levels() { }

    // Use this for initialization
    protected override void InitGui() {

        base.InitGui();
       
        getButton("BackBtn").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            Application.LoadLevel("pumping");
        };
        getButton("BackBtn").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };

        distribToLayer();
    }

    /// <summary>
    /// Back goes to pumping, not Menu, matching BackBtn.
    /// </summary>
    protected override void OnBackClick() {
        base.OnBackClick();
        Application.LoadLevel("pumping");
    }

}
