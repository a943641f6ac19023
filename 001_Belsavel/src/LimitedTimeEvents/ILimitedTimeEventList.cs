/*
 * Lets a caller enumerate limited time events and also fetch one by its id.
 */
using System.Collections.Generic;

namespace Belsavel.LimitedTimeEvents
{
	public interface ILimitedTimeEventList : IEnumerable<ILimitedTimeEvent>
	{
		ILimitedTimeEvent GetEventById(int eventId);
	}
}
