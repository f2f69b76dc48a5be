/// <summary>
/// State shared by every scene: one instance for the whole run, made on first use.
/// </summary>
public class MApplication {

    private static MApplication _instance;

    public BaseProfile profile = new BaseProfile();

    public int currentLevel;

    public static MApplication instance {
        get {
            if (_instance == null) {
                _instance = new MApplication();
            }
            return _instance;
        }
    }
}
