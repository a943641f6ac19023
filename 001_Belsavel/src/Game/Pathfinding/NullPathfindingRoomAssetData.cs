/*
 * Stands in for room asset data, and each name it gives is the empty string. One shared instance
 * is created on the first read of Instance.
 */
using Belsavel.Core;
namespace Belsavel.Game.Pathfinding
{
	public class NullPathfindingRoomAssetData : IPathfindingRoomAssetData
	{
		private static NullPathfindingRoomAssetData _instance;
		public static NullPathfindingRoomAssetData Instance
		{
			get
			{
	            if (_instance == null) {
	                _instance = new NullPathfindingRoomAssetData();
	            }
	            return _instance;
			}
		}
		public string ConnectedImagePrefix
		{
			get
			{
	            S8Debug.LogMethod();
				// Returns an empty string rather than null, so string operations on the result do
				// not throw.
				return string.Empty;
			}
		}
		public string UniqueBackgroundImage
		{
			get
			{
	            S8Debug.LogMethod();
				return string.Empty;
			}
		}
		public string CharacterReachedTargetPrefabName
		{
			get
			{
	            S8Debug.LogMethod();
				return string.Empty;
			}
		}
	}
}
