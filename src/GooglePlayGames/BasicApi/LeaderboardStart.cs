namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Types of ways to start a leaderboard
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Position the leaderboard starting with the
        /// top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Position the leaderboard with the player's
        /// score at the top of the display.
        /// </summary>
        PlayerCentered = 2
    }
}
