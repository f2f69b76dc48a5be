using UnityEngine;

/// <summary>
/// A sound object (DownSnd, UpSnd, sndWin...). One volume serves every sound and starts from the
/// profile's saved soundVolume.
/// </summary>
public class MSound : MonoBehaviour {

    public static float volume = MApplication.instance.profile.soundVolume;

    public void play() {
        AudioSource source = GetComponent<AudioSource>();
        source.volume = volume;
        source.Play();
    }
}
