using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Callback used to notify the game that there is
    /// an incoming invitation.
    ///
    /// The boolean will be true if Google Play Games believes the invitation should be
    /// automatically accepted. Events, quests, gifts or similar game/player progression data
    /// would be a reason to auto-accept.
    /// </summary>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
