/*
 * User progress on one gate: source id, time reached, friend invites, third party ids and a
 * message.
 */
using System.Collections.Generic;

namespace Belsavel.Gate
{
	public interface IGateProgress
	{	
		int sourceId { get; }
		int timeReached { get; set; }
		List<string> friendInvites { get; set; }
		List<string> thirdPartyIds { get; set; }
		GateProgressMessage message { get; }
	}
}
