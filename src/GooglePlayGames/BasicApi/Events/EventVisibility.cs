namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// The visibility of the <see cref="IEvent" />.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// This event should be hidden from the player.  Typically, this is due to unusual
        /// circumstances such as the developer removing the event.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// This player should know about this event, so it is revealed to them.  Typically
        /// this happens when an event has been incremented for the first time and it is no
        /// longer important that the player doesn't know about it.
        /// </summary>
        Revealed = 2,
    }
}
