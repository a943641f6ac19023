/*
 * Extension helpers for a global craft state message, whose progress is stored as a raw int in
 * _state and converted to and from UserCraftStateProgress by plain casts.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	public static class UserGlobalCraftStateMessageExtensions
	{
		public static void Initialize(this UserGlobalCraftStateMessage message, int craftId, UserCraftStateProgress state = UserCraftStateProgress.None)
		{
			message.craftId = craftId;
			message.SetState(state);
		}

		public static UserCraftStateProgress GetState(this UserGlobalCraftStateMessage message)
		{
			return (UserCraftStateProgress)message._state;
		}

		public static void SetState(this UserGlobalCraftStateMessage message, UserCraftStateProgress state)
		{
			message._state = (int) state;
		}
	}
}
