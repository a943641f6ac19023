namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// Registers the framework's own models with the store.
	/// </summary>
	public class GameContextModelLoaderCore : IGameContextModelLoader
	{
		public void LoadModels(GameContextController gameContextController)
		{
			UserInfo.Instance.InitGameContextModel(gameContextController, "UserInfo", CacheDataType.User);
		}

		public void CleanUpModels()
		{
		}
	}
}
