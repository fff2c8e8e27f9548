namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Events;

    /// <summary>
    /// Source of data for calls that specif a DataSource parameter.  When an app expects to
    /// read achievement data soon after an achievement is earned, it should specify READ_NETWORK
    /// option.  Otherwise, cached information is sufficient.
    ///
    /// Specific implementations of PlayGamesClientFactory may treat these as non enumerated
    /// values. Consult the documentation of your chosen implementation for more information.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from the cache or the network.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Read from the network only.
        /// </summary>
        ReadNetworkOnly,
    }
}
