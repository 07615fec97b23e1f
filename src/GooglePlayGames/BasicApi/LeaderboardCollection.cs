/*
 * Chooses which leaderboard collection is read: public or social scores.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2
    }
}
