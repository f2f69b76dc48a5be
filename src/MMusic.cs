using UnityEngine;

/// <summary>
/// The music object. Its volume starts from the profile's saved musicVolume and is kept on the
/// AudioSource as it plays.
/// </summary>
public class MMusic : MonoBehaviour {

    public static float volume = MApplication.instance.profile.musicVolume;

    void Start() {
        GetComponent<AudioSource>().Play();
    }

    void Update() {
        GetComponent<AudioSource>().volume = volume;
    }
}
