/*
 * Chooses where leaderboard results begin: top scores or around the player.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }
}
