/// <summary>
/// A press calls onDown, a release on the button calls onClick; either may be unset.
/// </summary>
public class MButton : MUIComponent {

    public System.Action<MButton> onDown;

    public System.Action<MButton> onClick;

    void OnMouseDown() {
        if (onDown != null) {
            onDown(this);
        }
    }

    void OnMouseUpAsButton() {
        if (onClick != null) {
            onClick(this);
        }
    }
}
