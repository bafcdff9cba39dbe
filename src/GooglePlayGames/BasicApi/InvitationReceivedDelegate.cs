/*
 * Signature for handlers that receive an incoming multiplayer invitation together with a flag for
 * whether to auto-accept it.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
