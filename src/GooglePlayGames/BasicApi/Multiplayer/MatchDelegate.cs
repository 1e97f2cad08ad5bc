namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// This delegate defines a callback that is made when a matchmaking UI completes.
    /// The game should store this callback and call it appropriately when the UI
    /// invoked via ShowWaitingRoomUI, AcceptFromInbox, or SelectOpponent completes.
    /// </summary>
    /// <remarks>
    /// \i If \c shouldAutoLaunch is \c true, the game should start the game using the
    /// provided match object. If it is \c false, the game should wait until the player
    /// is ready to play before starting the game with the provided match.
    /// </remarks>
    /// <param name="match">The newly created match (only valid if ResponseStatus is
    /// <c>ResponseStatus.Success</c>.</param>
    /// <param name="shouldAutoLaunch">Set to <c>true</c> if the player is ready to start
    /// playing and the game should start the game immediately(only valid if ResponseStatus
    /// is <c>ResponseStatus.Success</c>.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
