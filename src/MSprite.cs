/// <summary>
/// A plain picture, such as the overlays' dimmed backdrop.
/// </summary>
public class MSprite : MUIComponent {
}
