/*
 * Gameplay scene that owns the pause and finish overlays. Pausing and finishing both stop time
 * with Time.timeScale = 0 and hide and disable PauseBtn. OnBackClick chooses its action from
 * whichever overlay is active, and Complete records stars and unlocks progress on a win.
 */
using UnityEngine;

public class Game : MScene {

    public GameObject pause;
    public GameObject finish;
  

    public Game() { 
    
    }

    // Use this for initialization
    protected override void InitGui() {

        // Both overlays start hidden; OnBackClick relies on activeSelf to tell the states apart.
        pause.SetActive(false);
        finish.SetActive(false);
        base.InitGui();

        getButton("PauseBtn").onDown = delegate(MButton a) {
            getSound("DownSnd").play();

        };
        getButton("PauseBtn").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            Time.timeScale = 0;
            pause.SetActive(true);
            getButton("PauseBtn").alpha = 0.0f;
            getButton("PauseBtn").collider.enabled = false;
           
       };


        distribToLayer();
    }

    public void Complete(bool complete, int stars) {
        MFinish fin = finish.GetComponent("MFinish") as MFinish;
        MLabel lab = fin.textLabel;
        lab.text = Localization.getText(complete ? "win" : "lose");

        Time.timeScale = 0;
        finish.SetActive(true);

        getButton("PauseBtn").alpha = 0.0f;
        getButton("PauseBtn").collider.enabled = false;

        
            // On a win, levels is set to currentLevel + 1 and the profile setter stores one more
            // than that: finishing level 3 stores maxLevel 5 unless 5 or more is already saved.
            if (complete) {
	            MApplication.instance.profile.setStars(MApplication.instance.currentLevel, stars);
                MApplication.instance.profile.levels = MApplication.instance.currentLevel + 1;
            }
    }

    /// <summary>
    /// Back while paused resumes the game, back on the finish overlay returns to Menu, and back
    /// otherwise pauses exactly as PauseBtn does.
    /// </summary>
    protected override void OnBackClick() {
        if (pause.activeSelf)
        {
            Time.timeScale = 1;
            pause.SetActive(false);
            getButton("PauseBtn").alpha = 1.0f;
            getButton("PauseBtn").collider.enabled = true;
        }
        else if (finish.activeSelf)
        {
            Application.LoadLevel("Menu");
        }
        else
        {
            Time.timeScale = 0;
            pause.SetActive(true);
            getButton("PauseBtn").alpha = 0.0f;
            getButton("PauseBtn").collider.enabled = false;
        }
    }

    private void HandleBackbutton()
    {
        Application.LoadLevel("Menu");
    }
}
