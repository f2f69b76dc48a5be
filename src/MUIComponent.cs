using UnityEngine;

/// <summary>
/// Base of the UI pieces that an MScene collects by object name.
/// </summary>
public class MUIComponent : MonoBehaviour {

    /// <summary>
    /// The alpha of the SpriteRenderer's colour.
    /// </summary>
    public float alpha {
        get {
            return GetComponent<SpriteRenderer>().color.a;
        }
        set {
            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            Color color = sprite.color;
            color.a = value;
            sprite.color = color;
        }
    }
}
