using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
	public class ViewEventSubscriptionManager
	{
		
        /// <summary>
        /// Subscribers are listed once per event interface they implement, keyed by that interface
        /// type.
        /// </summary>
        private Dictionary<Type, List<IViewEventSubscriber>> _subscribers = new Dictionary<Type, List<IViewEventSubscriber>>();

        /// <summary>
        /// Subscribes to view events.
        /// </summary>
        /// <param name="subscriber">The view event subscriber.</param>
        public void Subscribe(IViewEventSubscriber subscriber)
        {
            // Null is ignored, so callers may pass an unresolved subscriber.
            if (subscriber == null)
                return;

            // These are independent ifs: one object that implements several event interfaces is
            // registered for each.
            if (subscriber is IViewShowBeginSubscriber)
                this.SubscribeViewEvent<IViewShowBeginSubscriber>(subscriber);

            if (subscriber is IViewShowEndSubscriber)
                this.SubscribeViewEvent<IViewShowEndSubscriber>(subscriber);

            if (subscriber is IViewHideBeginSubscriber)
                this.SubscribeViewEvent<IViewHideBeginSubscriber>(subscriber);

            if (subscriber is IViewHideEndSubscriber)
                this.SubscribeViewEvent<IViewHideEndSubscriber>(subscriber);

            if (subscriber is IViewDismissSubscriber)
                this.SubscribeViewEvent<IViewDismissSubscriber>(subscriber);
        }

        /// <summary>
        /// Unsubscribes the subscriber from view events.
        /// </summary>
        /// <param name="subscriber">The view event subscriber.</param>
        public void Unsubscribe(IViewEventSubscriber subscriber)
        {
            if (subscriber == null)
                return;

            // Removal goes through every list, so the caller does not need to say which events
            // were subscribed.
            foreach(var list in this._subscribers.Values)
            {
                list.Remove(subscriber);
            }
        }

        /// <summary>
        /// Broadcasts the view event to all subscriber.
        /// </summary>
        /// <typeparam name="TViewEvent">The type of view event.</typeparam>
        /// <param name="view">The game object, like a view, that is causing this event to happen.</param>
        public void BroadcastEvent<TViewEvent>(GameObject view) 
            where TViewEvent : IViewEventSubscriber
        {
            List<IViewEventSubscriber> observers;
            if (this._subscribers.TryGetValue(typeof(TViewEvent), out observers))
            {
                // A copy is iterated, so a subscriber can unsubscribe, or destroy its view, from
                // inside its own callback.
                foreach (var observer in observers.ToArray())
                {
                    this.TriggerEvent<TViewEvent>(observer, view);
                }
            }
        }

        /// <summary>
        /// Clear this subscription manager of all subsribers.
        /// </summary>
        public void Clear()
        {
            _subscribers.Clear();
        }

        /// <summary>
        /// Subscribing the same object twice adds it twice, and it then receives each event twice.
        /// </summary>
        private void SubscribeViewEvent<TViewEvent>(IViewEventSubscriber observer) 
            where TViewEvent : IViewEventSubscriber
        {
            List<IViewEventSubscriber> subscribers;
            if (!this._subscribers.TryGetValue(typeof (TViewEvent), out subscribers))
            {
                subscribers = new List<IViewEventSubscriber>();
                this._subscribers.Add(typeof (TViewEvent), subscribers);
            }

            subscribers.Add(observer);
        }

        private void TriggerEvent<TViewEvent>(IViewEventSubscriber subscriber, GameObject target)
            where TViewEvent : IViewEventSubscriber
        {
            // NOTE: these ifs are used because we can't cast to a generic TViewEvent directly, and we can't cast to
            // IViewEventSubscriber directly either since the method isn't defined like that
            if (typeof (TViewEvent) == typeof (IViewShowBeginSubscriber))
            {
                ((IViewShowBeginSubscriber) subscriber).OnViewShowBegin(target);
            }
            else if (typeof (TViewEvent) == typeof (IViewShowEndSubscriber))
            {
                ((IViewShowEndSubscriber) subscriber).OnViewShowEnd(target);
            }
            else if (typeof (TViewEvent) == typeof (IViewHideBeginSubscriber))
            {
                ((IViewHideBeginSubscriber) subscriber).OnViewHideBegin(target);
            }
            else if (typeof (TViewEvent) == typeof (IViewHideEndSubscriber))
            {
                ((IViewHideEndSubscriber) subscriber).OnViewHideEnd(target);
            }
            else if (typeof (TViewEvent) == typeof (IViewDismissSubscriber))
            {
                ((IViewDismissSubscriber) subscriber).OnViewDismiss(target);
            }
        }
	}
}
