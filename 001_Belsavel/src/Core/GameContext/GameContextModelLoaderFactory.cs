using System;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The one model loader of the app: the game's own (Belsavel.Game.AppGameContextModelLoader,
	/// which runs the core loader first) when the build has it, else the core loader.
	/// </summary>
	public static class GameContextModelLoaderFactory
	{
		const string kAppLoaderTypeName = "Belsavel.Game.AppGameContextModelLoader";

		static IGameContextModelLoader _loader;

		public static IGameContextModelLoader GetGameContextModelLoader()
		{
			if (_loader == null)
			{
				Type appLoader = typeof(GameContextModelLoaderFactory).Assembly.GetType(kAppLoaderTypeName);
				_loader = appLoader != null
					? (IGameContextModelLoader)Activator.CreateInstance(appLoader)
					: new GameContextModelLoaderCore();
			}
			return _loader;
		}
	}
}
