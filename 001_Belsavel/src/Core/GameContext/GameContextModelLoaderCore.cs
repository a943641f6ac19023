namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// Registers the framework's own models with the store: the player's profile and the shared
	/// constants.
	/// </summary>
	public class GameContextModelLoaderCore : IGameContextModelLoader
	{
		public void LoadModels(GameContextController gameContextController)
		{
			UserInfo.Instance.InitGameContextModel(gameContextController, "UserInfo", CacheDataType.User);
			AppConstants.SharedConstants.Instance.InitGameContextModel(gameContextController, "AppConstants", CacheDataType.System);
		}

		public void CleanUpModels()
		{
		}
	}
}
