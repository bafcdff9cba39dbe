/*
 * Chooses whether data may come from the cache or must come only from the network.
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
