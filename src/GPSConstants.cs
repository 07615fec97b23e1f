/// <summary>
/// Used to store constant strings that identify
/// the configured game services. These can be referenced
/// to avoid hard-coding strings or GUIDs. When copying
/// and pasting snippets of example code, all references
/// to constants should be replaced (or cleared up).
/// </summary>
public static class GPSConstants
{
    /// <summary>
    /// Play Games achievement and leaderboard identifiers. Referencing these constants keeps
    /// console IDs in one place instead of repeated literals.
    /// </summary>
    public const string achievement_achievement_5 = "YOUR_ACHIEVEMENT_5_ID";
    public const string leaderboard_boat_escape = "YOUR_LEADERBOARD_ID";
    public const string achievement_achievement_1 = "YOUR_ACHIEVEMENT_1_ID";
    public const string achievement_achievement_2 = "YOUR_ACHIEVEMENT_2_ID";
    public const string achievement_achievement_3 = "YOUR_ACHIEVEMENT_3_ID";
    public const string achievement_achievement_4 = "YOUR_ACHIEVEMENT_4_ID";

}
