using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The possible sources for certain data requests.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Specifies that data should be read from the local device cache if
        /// available, otherwise read from the server.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Specifies that data should be read from the server only.
        /// </summary>
        ReadNetworkOnly = 1
    }
}
