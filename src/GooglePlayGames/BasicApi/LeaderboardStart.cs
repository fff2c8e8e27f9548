namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard start.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Player centered.
        /// </summary>
        PlayerCentered = 2,
    }
}
