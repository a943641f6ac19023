using System;

namespace Belsavel.Core
{
	/// <summary>
	/// An event object that listeners join and leave with + and -.
	/// </summary>
	public class S8Event
	{
		Action _handlers;

		public void Invoke()
		{
			if (_handlers != null)
				_handlers();
		}

		public static S8Event operator +(S8Event e, Action handler)
		{
			e._handlers += handler;
			return e;
		}

		public static S8Event operator -(S8Event e, Action handler)
		{
			e._handlers -= handler;
			return e;
		}
	}
}
