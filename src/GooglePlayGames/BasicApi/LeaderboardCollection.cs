namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Public leaderboards.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Social leaderboards.
        /// </summary>
        Social = 2,
    }
}
