namespace Belsavel.CraftQueue {

/// <summary>
/// Holds the one craft queue manager, made on first use.
/// </summary>
public static class CraftQueueManagerFactory {
	private static ICraftQueueManager _manager;

	public static ICraftQueueManager GetCraftQueueManager () {
		if (_manager == null) {
			_manager = new CraftQueueManager();
		}
		return _manager;
	}
}

}
