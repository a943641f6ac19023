using System;
using System.Collections.Generic;
using Belsavel.Events;

namespace Belsavel.Game
{
	/// <summary>
	/// The app's event hub: a listener is attached for every IEventListener&lt;T&gt; it implements
	/// (and, if it is one, the untyped IEventListener for IEvent), and Broadcast hands an event to
	/// the listeners of its own type, its base types and its interfaces.
	/// </summary>
	public static class EventManager
	{
		private static readonly Dictionary<Type, List<object>> _listeners = new Dictionary<Type, List<object>>();

		public static void AttachListener(IEventListenerBase listener)
		{
			foreach (Type eventType in EventTypesOf(listener))
			{
				List<object> listeners;
				if (!_listeners.TryGetValue(eventType, out listeners))
				{
					listeners = new List<object>();
					_listeners[eventType] = listeners;
				}
				if (!listeners.Contains(listener))
				{
					listeners.Add(listener);
				}
			}
		}

		public static void DetachListener(IEventListenerBase listener)
		{
			foreach (Type eventType in EventTypesOf(listener))
			{
				List<object> listeners;
				if (_listeners.TryGetValue(eventType, out listeners))
				{
					listeners.Remove(listener);
				}
			}
		}

		/// <summary>
		/// Attaches the listener for events of type T only, whatever other listener interfaces it has.
		/// </summary>
		public static void AttachListener<T>(IEventListener<T> listener)
		{
			List<object> listeners;
			if (!_listeners.TryGetValue(typeof(T), out listeners))
			{
				listeners = new List<object>();
				_listeners[typeof(T)] = listeners;
			}
			if (!listeners.Contains(listener))
			{
				listeners.Add(listener);
			}
		}

		public static void DetachListener<T>(IEventListener<T> listener)
		{
			List<object> listeners;
			if (_listeners.TryGetValue(typeof(T), out listeners))
			{
				listeners.Remove(listener);
			}
		}

		public static void Broadcast<T>(T eventToBroadcast)
		{
			Broadcast((object)eventToBroadcast);
		}

		public static void Broadcast(object eventToBroadcast)
		{
			if (eventToBroadcast == null)
			{
				return;
			}

			var types = new List<Type>();
			for (Type type = eventToBroadcast.GetType(); type != null; type = type.BaseType)
			{
				types.Add(type);
			}
			types.AddRange(eventToBroadcast.GetType().GetInterfaces());

			foreach (Type type in types)
			{
				List<object> listeners;
				if (!_listeners.TryGetValue(type, out listeners))
				{
					continue;
				}

				// A copy, so a listener may attach or detach while the event goes round.
				foreach (object listener in listeners.ToArray())
				{
					Deliver(listener, type, eventToBroadcast);
				}
			}
		}

		private static void Deliver(object listener, Type eventType, object eventToBroadcast)
		{
#pragma warning disable 618
			var untyped = listener as IEventListener;
			if (eventType == typeof(IEvent) && untyped != null)
			{
				untyped.OnEventReceived((IEvent)eventToBroadcast);
				return;
			}
#pragma warning restore 618
			typeof(IEventListener<>).MakeGenericType(eventType).GetMethod("OnEventReceived").Invoke(listener, new[] { eventToBroadcast });
		}

		private static IEnumerable<Type> EventTypesOf(IEventListenerBase listener)
		{
			if (listener == null)
			{
				yield break;
			}

			foreach (Type type in listener.GetType().GetInterfaces())
			{
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEventListener<>))
				{
					yield return type.GetGenericArguments()[0];
				}
#pragma warning disable 618
				else if (type == typeof(IEventListener))
#pragma warning restore 618
				{
					yield return typeof(IEvent);
				}
			}
		}
	}
}
