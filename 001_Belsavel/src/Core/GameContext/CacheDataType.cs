/*
 * Cache categories for game context data; it is serializable, so reordering members would change
 * their underlying integers.
 */
namespace Belsavel.Core.GameContext {

[System.Serializable]
public enum CacheDataType {
	SDV,
	System,
	User,
	None
}

}
