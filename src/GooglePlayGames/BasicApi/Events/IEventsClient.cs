using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// An interface for advancing events.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Releases hints and starts ceremony to show when an 
        /// event progresses.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);

        /// <summary>
        /// Asynchronously shows all events.
        /// </summary>
        /// <param name="callback">Handles a non-null but possibly empty list of events</param>
        /// <param name="source">Whether to consult cache.</param>
        void FetchAllEvents(DataSource source,
                            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Asynchronously shows a particular event
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="source">Whether to consult cache.</param>
        /// <param name="callback">Handles a non-null but possibly empty event</param>
        void FetchEvent(DataSource source,
                        string eventId,
                        Action<ResponseStatus, IEvent> callback);
    }
}
