namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Types of leaderboard collections
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// This collection should be the default view
        /// for a leaderboard.
        /// </summary>
        Public = 1,

        /// <summary>
        /// This collection represents scores from
        /// friends only.
        /// </summary>
        Social = 2,
    }
}
