/*
 * A holder that cache loader components register with.
 */
namespace Belsavel.Core.GameContext {

public interface IGameContextCacheHolder {
	void RegisterCacheLoader (GameContextCacheComponent cacheLoader);
}

}
