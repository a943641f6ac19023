using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The offline cache file of one kind of game-context data (user, system or SDV).
	/// </summary>
	public class GameContextCacheComponent
	{
		readonly ProtobufCache<GameContextMessage> _cache;

		public GameContextCacheComponent(CacheDataType dataType, string path)
		{
			DataType = dataType;
			_cache = new ProtobufCache<GameContextMessage>(path);
		}

		public CacheDataType DataType { get; private set; }

		/// <summary>
		/// Null when there is no readable cache.
		/// </summary>
		public GameContextMessage Load()
		{
			return _cache.ReadFromCache();
		}

		public void Save(GameContextMessage message)
		{
			_cache.WriteToCache(message);
		}
	}
}
