/*
 * Stands in for a pathfinding room. Characters may not keep moving, connected tiles get no unique
 * background, and the tutorial id is 0. Asset data and cards come from other null singletons.
 */
using Belsavel.Core;
namespace Belsavel.Game.Pathfinding
{
	public class NullPathfindingRoom : IPathfindingRoom
	{
		private static NullPathfindingRoom _instance;
		public static NullPathfindingRoom Instance
		{
			get
			{
	            if (_instance == null) {
	                _instance = new NullPathfindingRoom();
	            }
	            return _instance;
			}
		}
		public bool CanCharacterContinueMoving
		{
			get
			{
	            S8Debug.LogMethod();
	            return false;
			}
		}
		public bool UseUniqueBackgroundForConnectedTiles
		{
			get
			{
	            S8Debug.LogMethod();
	            return false;
			}
		}
		public int TutorialId
		{
			get
			{
	            S8Debug.LogMethod();
	            return 0;
			}
		}
		public IPathfindingRoomAssetData AssetData
		{
			get
			{
				return NullPathfindingRoomAssetData.Instance;
			}
		}
		/// <summary>
		/// Any index, including a negative or out-of-range one, returns the same shared null card.
		/// </summary>
		public IPathfindingCard LoadCardByIndex(int cardIndex)
		{
	        S8Debug.LogMethod();
	        return NullPathfindingCard.Instance;
		}
	}
}
