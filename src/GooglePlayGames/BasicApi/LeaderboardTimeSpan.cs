namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Time spans for leaderboards.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// For leaderboards which reset each day.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// For leaderboards which rotate on a weekly basis.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Standard leaderboard that has all time scores.
        /// </summary>
        AllTime = 3
    }
}
