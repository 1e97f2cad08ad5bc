namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// This delegate defines a callback that is made when an invitation is received.
    /// The game should store this callback and call it when the user indicates that
    /// he wants to play. This will launch the invitation inbox UI and allow the user
    /// to accept an invitation (or reject them all).
    /// <param name="invitation">The invitation that was received.</param>
    /// <param name="shouldAutoAccept">Set to <c>true</c> if the invitation
    /// was received from a notification and if the game should just go ahead
    /// and accept the invitation.</param>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
