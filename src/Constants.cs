/// <summary>
/// Holds compile-time strings for the game's bundle identifier and display name.
/// </summary>
public static class Constants
{
    public const string GAME_BUNDLE_ID = "com.example.sewinggame";

    public const string GAME_NAME = "Example Sewing Game";
}
