using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// The visibility of events.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event should be hidden in the UI.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event should be shown in the UI.
        /// </summary>
        Revealed = 2
    }

    /// <summary>
    /// Defines the contract for all events operations.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events for the current authorized user.
        /// </summary>
        /// <param name="source">Where the data should be read from.</param>
        /// <param name="callback">Callback with the status and list of
        /// events.</param>
        void FetchAllEvents(GooglePlayGames.BasicApi.DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a specific event for the current authorized user.
        /// </summary>
        /// <param name="source">Where the data should be read from.</param>
        /// <param name="eventId">Identifier of the event to fetch.</param>
        /// <param name="callback">Callback with the status and the event.</param>
        void FetchEvent(GooglePlayGames.BasicApi.DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event for the current authorized user.
        /// </summary>
        /// <param name="eventId">Identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
