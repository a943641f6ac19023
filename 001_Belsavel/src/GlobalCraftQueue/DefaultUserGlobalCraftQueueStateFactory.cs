using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// Makes a new, not yet fertilized or completed, shared-queue entry.
	/// </summary>
	public class DefaultUserGlobalCraftQueueStateFactory : IUserCraftQueueStateFactory
	{
		public IUserCraftQueueState MakeState(int craftId)
		{
			UserGlobalCraftStateMessage message = new UserGlobalCraftStateMessage();
			message.Initialize(craftId);
			return new UserGlobalCraftQueueState(message);
		}
	}
}
