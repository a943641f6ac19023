/*
 * One queued craft: its id and its fertilized and finished flags.
 */
namespace Belsavel.CraftQueue {

public interface IUserCraftQueueState {
	int								CraftId { get; }
	bool							IsInFinishedState();
	bool							IsFertilized();
	void							SetFertilized();
	void							SetCompleted();
}

}
