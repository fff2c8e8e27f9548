namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Contains information about the capabilities of the Game Services service.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// The quality level is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Standard Definition.
        /// </summary>
        SD = 0,

        /// <summary>
        /// High Definition.
        /// </summary>
        HD = 1,

        /// <summary>
        /// Extreme High Definition.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// Full High Definition.
        /// </summary>
        FullHD = 3,
    }
}
