/*
 * A user's state for one craft queue: the unlocked slots, the start time and the queued crafts, a
 * list that starts empty.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	public class UserGlobalCraftQueueMessage : ProtobufMessage
	{
		public int craftQueueId;
		public int unlockedSlots;
		public long startTime;
		public List<UserGlobalCraftStateMessage> QueuedCrafts = new List<UserGlobalCraftStateMessage>();
	}
}
