using System;

namespace Belsavel.Core
{
	/// <summary>
	/// An event object with one argument that listeners join and leave with + and -.
	/// </summary>
	public class S8Event<T>
	{
		Action<T> _handlers;

		public void Invoke(T value)
		{
			if (_handlers != null)
				_handlers(value);
		}

		public static S8Event<T> operator +(S8Event<T> e, Action<T> handler)
		{
			e._handlers += handler;
			return e;
		}

		public static S8Event<T> operator -(S8Event<T> e, Action<T> handler)
		{
			e._handlers -= handler;
			return e;
		}
	}
}
