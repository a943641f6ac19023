namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// Registers the framework's own models with the store: the player's profile, the shared
	/// constants and the app-version features (optional: the server may send none).
	/// </summary>
	public class GameContextModelLoaderCore : IGameContextModelLoader
	{
		public void LoadModels(GameContextController gameContextController)
		{
			UserInfo.Instance.InitGameContextModel(gameContextController, "UserInfo", CacheDataType.User);
			AppConstants.SharedConstants.Instance.InitGameContextModel(gameContextController, "AppConstants", CacheDataType.System);
			AppVersions.Instance.InitGameContextModel(gameContextController, "AppVersions", CacheDataType.System, true);
		}

		public void CleanUpModels()
		{
		}
	}
}
