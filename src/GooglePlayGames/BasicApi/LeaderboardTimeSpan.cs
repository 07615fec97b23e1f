namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Our own versions of the time span values specified in
    /// GooglePlayGames.Native.PInvoke.LeaderboardTimeSpan
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Values start at 1, so the default value 0 matches no time span.
        /// </summary>
        Daily = 1,
        Weekly = 2,
        AllTime = 3,
    }
}
