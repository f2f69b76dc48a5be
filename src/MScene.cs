using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the screens and overlays. At Start it collects the UI pieces below its object by
/// object name; each frame the device back key calls OnBackClick.
/// </summary>
public class MScene : MonoBehaviour {

    /// <summary>
    /// The overlays' dimmed backdrop.
    /// </summary>
    public GameObject back;

    private Dictionary<string, MUIComponent> components = new Dictionary<string, MUIComponent>();

    void Start() {
        InitGui();
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            OnBackClick();
        }
    }

    protected virtual void InitGui() {
        foreach (MUIComponent component in GetComponentsInChildren<MUIComponent>(true)) {
            components[component.gameObject.name] = component;
        }
    }

    /// <summary>
    /// The collected piece of that name, or null when there is none.
    /// </summary>
    private MUIComponent getComponent(string name) {
        MUIComponent component;
        components.TryGetValue(name, out component);
        return component;
    }

    protected MButton getButton(string name) {
        return getComponent(name) as MButton;
    }

    protected MLabel getLabel(string name) {
        return getComponent(name) as MLabel;
    }

    protected MSlider getSlider(string name) {
        return getComponent(name) as MSlider;
    }

    protected MSound getSound(string name) {
        return GameObject.Find(name).GetComponent<MSound>();
    }

    public virtual void distribToLayer() {
        foreach (MUIComponent component in components.Values) {
            if (component.renderer != null) {
                component.renderer.sortingLayerName = "ui";
            }
        }
    }

    protected virtual void OnBackClick() {
    }
}
