/*
 * Creates a queue state for a craft id.
 */
namespace Belsavel.CraftQueue {

public interface IUserCraftQueueStateFactory {
	IUserCraftQueueState			MakeState (int craftId);
}

}
