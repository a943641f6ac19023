using System.Collections.Generic;

namespace Belsavel.LimitedTimeEvents
{
	/// <summary>
	/// The list used before any event data arrives: empty, and every id gives the null event.
	/// </summary>
	public class NullLimitedTimeEventList : ILimitedTimeEventList
	{
		public ILimitedTimeEvent GetEventById(int eventId)
		{
			return NullLimitedTimeEvent.Instance;
		}

		public IEnumerator<ILimitedTimeEvent> GetEnumerator()
		{
			yield break;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
