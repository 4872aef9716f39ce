/// <summary>
/// Tag names set on scene objects; the player carries Unity's built-in Player tag.
/// </summary>
public static class Tags {
    public const string PLAYER = "Player";
}
