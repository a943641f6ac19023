namespace Belsavel.CraftQueue {

/// <summary>
/// Holds a replaceable user queue manager; the default is made on first use.
/// </summary>
public static class UserCraftQueueManagerFactory {
	private static IUserCraftQueueManager _manager;

	public static IUserCraftQueueManager GetUserCraftQueueManager () {
		if (_manager == null) {
			_manager = new UserCraftQueueManager();
		}
		return _manager;
	}

	/// <summary>
	/// Setting null makes the next get make the default again.
	/// </summary>
	public static void SetUserCraftQueueManager (IUserCraftQueueManager manager) {
		_manager = manager;
	}
}

}
