namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Prefabs to preload, keyed by name, as the game context lists them; nothing in the game reads it yet.
	/// </summary>
	public class PrefabPreloadInfoMap : GameContextModel<PrefabPreloadMapMessage, PrefabPreloadInfoMap>
	{
	}
}
