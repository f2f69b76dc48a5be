using UnityEngine;

/// <summary>
/// A slider whose track starts at its own x and is width long; value runs from 0 to 1.
/// </summary>
public class MSlider : MUIComponent {

    public float value;

    public float width = 1;

    /// <summary>
    /// Called when the player drags the slider.
    /// </summary>
    public System.Action<MSlider> onUpdate;

    void OnMouseDrag() {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        value = Mathf.Clamp01((point.x - transform.position.x) / width);
        if (onUpdate != null) {
            onUpdate(this);
        }
    }
}
