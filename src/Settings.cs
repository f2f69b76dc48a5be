/*
 * Settings screen that keeps two buttons and two sliders in step with the MSound and MMusic
 * volumes and saves every change to the profile. A button toggles between volume 1 and
 * 0.000000000001f and dims to alpha 0.5 for the latter. A slider writes its value directly and
 * dims its button only at exactly 0.
 */
using UnityEngine;

public class Settings : MScene {

    public Settings() { 
    
    }

    // Use this for initialization
    protected override void InitGui() {

        base.InitGui();

        
        MButton sbtn = getButton("SoundBtn");
        MButton mbtn = getButton("MusicBtn");
        MSlider mslider = getSlider("MusicSlider");
        MSlider sslider = getSlider("SoundSlider");

        // Buttons start dimmed when a volume is 0 or the muted value.
        sbtn.alpha = MSound.volume == 0.0f || MSound.volume == 0.000000000001f ? 0.5f : 1.0f;
        mbtn.alpha = MMusic.volume == 0.0f || MMusic.volume == 0.000000000001f ? 0.5f : 1.0f;

        mslider.value = MMusic.volume;
        sslider.value = MSound.volume;

        sbtn.onClick = delegate(MButton a) {
            // Any volume other than 0.000000000001f, even 0 or 0.4, toggles to 0.000000000001f and
            // dims the button; only 0.000000000001f toggles back to 1. The slider is then moved to
            // match.
            float vol = MSound.volume == 0.000000000001f ? 1 : 0.000000000001f;
            MApplication.instance.profile.soundVolume = vol;
            MSound.volume = vol;
            sbtn.alpha = MSound.volume == 0.000000000001f ? 0.5f : 1.0f;
            sslider.value = MSound.volume;
        };
        sbtn.onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();
        };

        mbtn.onClick = delegate(MButton a) {
            float vol = MMusic.volume == 0.000000000001f ? 1 : 0.000000000001f;
            MApplication.instance.profile.musicVolume = vol;
            MMusic.volume = vol;
            mbtn.alpha = MMusic.volume == 0.000000000001f ? 0.5f : 1.0f;
            mslider.value = MMusic.volume;
        };
        mbtn.onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();
        };
       
        getButton("BackBtn").onClick = delegate(MButton a) {
           getSound("UpSnd").play();
           Application.LoadLevel("Menu");
        };
        getButton("BackBtn").onDown = delegate(MButton a)
        {
            getSound("DownSnd").play();
        };
        // Dragging writes each value to the profile and to MMusic; a slider at 0.000000000001f
        // leaves the button undimmed, because only 0 dims here.
        mslider.onUpdate = delegate(MSlider a)
        {
            float vol = mslider.value;
            MApplication.instance.profile.musicVolume = vol;
            MMusic.volume = vol;
            mbtn.alpha = MMusic.volume == 0.0f ? 0.5f : 1.0f;
        };
        sslider.onUpdate = delegate(MSlider a)
        {
            float vol = sslider.value;
            MApplication.instance.profile.soundVolume = vol;
            MSound.volume = vol;
            sbtn.alpha = MSound.volume == 0.0f ? 0.5f : 1.0f;
        };
        getLabel("Label").text = Localization.getText("setting");

        distribToLayer();
    }

    /// <summary>
    /// Hardware back returns to Menu, like BackBtn.
    /// </summary>
    protected override void OnBackClick() {
        base.OnBackClick();
        Application.LoadLevel("Menu");
    }
}
