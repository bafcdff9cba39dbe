using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Both fetches report through callbacks carrying a ResponseStatus. IncrementEvent has no
    /// callback, so capping or ignoring steps is never reported to the caller. Steps are uint, so
    /// negative counts cannot be passed, and per the notes below 0 is ignored.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches the event with the given id. Note that you must have previously
        /// made the event visible at least once in this installation of your app in
        /// order for this call to return data. This is because, in order to save
        /// bandwidth and battery, the servers only send event data for events that
        /// the player can actually see (finding all events that are visible to a player in any
        /// of their games requires a lot of work from the server, so we don't do it unless
        /// we have to).
        ///
        /// This means that if this is the first time the user is playing, your
        /// game should wait for one of its own events before asking the server
        /// for event data.
        /// </summary>
        /// <param name="source">Source from where the fetch will be done.</param>
        /// <param name="eventId">Event id.</param>
        /// <param name="callback">Callback.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Loads a list of all events (visible and invisible) currently defined for a game.
        /// The list contains only events that have some state associated with them.
        /// </summary>
        /// <param name="source">Source from where the fetch will be done.</param>
        /// <param name="callback">The callback to invoke when the load call completes.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Increments an event with a restricted scope by the specified number of steps.
        /// </summary>
        /// <remarks>
        /// <para>If {@code stepsToIncrement} is larger than the remaining steps needed to
        ///   complete the event, completing the event will be capped at the number of
        ///   steps needed to unlock the event.  For example, if an event needs
        ///   2 steps to be completed and the user has already completed 1 step, and
        ///   {@code stepsToIncrement} is sent as 3, we will only apply 1 step to the
        ///   event, thus taking the event to completion.</para>
        /// <para>Overflow is not a concern for the underlying event, and in the case where
        ///   {@code stepsToIncrement} is less than or equal to 0, it will be ignored.</para>
        /// <para>This method will be ignored if it is invoked with an event with a public scope,
        ///   ie: any event prefixed by {@code CgkI}.</para>
        /// </remarks>
        /// <param name="eventId">eventId for the event to increment.</param>
        /// <param name="stepsToIncrement">Number of steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
