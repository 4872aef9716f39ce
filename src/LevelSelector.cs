/// <summary>
/// The level chosen in the menu: LevelTag writes it, LevelManager reads the category for the unlock key.
/// </summary>
public class LevelSelector {
    public static string levelCategory;
    public static int lastLevel;
}
