namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A client to interact with events in the Play Games API.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all of the events the player has, usually for eventual display within the
        /// game. It is possible that a null list will be provided with a response
        /// of <see cref="CommonStatusCodes.Success" /> if the game has not configured any events.
        /// </summary>
        /// <param name="source">Source of the events data.</param>
        /// <param name="callback">Will be called with the results of the events that are accessible
        /// to the player. </param>
        void FetchAllEvents(
            DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the events for a particular player. It is possible that a null value will
        /// be provided with a response of <see cref="CommonStatusCodes.Success" /> if the game
        /// has not set up events for this id.
        /// </summary>
        /// <param name="source">Source of the event data.</param>
        /// <param name="eventId">The id of the event to be fetched.</param>
        /// <param name="callback">Will be called with the results of fetching this event.
        /// </param>
        void FetchEvent(
            DataSource source,
            string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event by the specified number of steps.
        /// </summary>
        /// <remarks>
        /// Increments the event by the specified number of steps. Please see the documentation for
        /// the individual event implementation that you have selected as it may also
        /// have restrictions on usage, security access, or implementation details i.e. an event
        /// that is "incrementalOnly" means that we'll only increment the "next" time you load the
        /// events, and will not save the increment for later.  Ideally, this information will be
        /// somewhere accessible within the developer console as well.
        /// </remarks>
        /// <param name="eventId">Which event you want to increment.</param>
        /// <param name="stepsToIncrement">How many steps to increment the event.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
