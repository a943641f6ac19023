using System;

namespace Belsavel.Core
{
	/// <summary>
	/// An event object with two arguments that listeners join and leave with + and -.
	/// </summary>
	public class S8Event<T1, T2>
	{
		Action<T1, T2> _handlers;

		public void Invoke(T1 first, T2 second)
		{
			if (_handlers != null)
				_handlers(first, second);
		}

		public static S8Event<T1, T2> operator +(S8Event<T1, T2> e, Action<T1, T2> handler)
		{
			e._handlers += handler;
			return e;
		}

		public static S8Event<T1, T2> operator -(S8Event<T1, T2> e, Action<T1, T2> handler)
		{
			e._handlers -= handler;
			return e;
		}
	}
}
