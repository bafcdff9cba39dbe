/*
 * Event visibility values; the numbering starts at 1, so Hidden is 1 and Revealed is 2.
 */
using GooglePlayGames.OurUtils;
using GooglePlayGames.Native.Cwrapper;

namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2,
    }
}
