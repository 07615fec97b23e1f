/*
 * Selects whether a fetch may read cache or must use network.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1
    }
}
