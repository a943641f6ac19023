namespace Belsavel.Events {
    using System;

    /// <summary>
    /// Events are matched by the string returned from GetEventIdentifier.
    /// </summary>
    public interface IEvent {
        string GetEventIdentifier();
    }

    // Intermediate interface to support both the deprecated IEventListener (without type parameter)
    // and the new strongly typed IEventListener<T>.
    public interface IEventListenerBase {
        /// <summary>
        /// Listeners subscribe in AttachToEvents and must unsubscribe in DetachFromEvents, or they
        /// keep receiving events.
        /// </summary>
        void AttachToEvents();
        void DetachFromEvents();
    }

    [Obsolete("Use IEventListener<T> instead")]
    public interface IEventListener : IEventListenerBase {
        void OnEventReceived(IEvent eventReceived);
    }

    /// <summary>
    /// Typed listener that receives the event as T, with no cast from IEvent needed.
    /// </summary>
    public interface IEventListener<T> : IEventListenerBase {
        void OnEventReceived(T eventReceived);
    }

    interface IEventType {
        string GetEventIdentifier();
    }
}
