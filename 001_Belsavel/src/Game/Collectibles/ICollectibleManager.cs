/*
 * Declares the collectible manager's contract. Two events report completions, and per-room queries
 * are keyed by an int room id, with collectibles also keyed by id or tile index. The setter
 * returns a bool, and a list of daily rewards is offered.
 */
using System.Collections.Generic;

using Belsavel.Game.Bingo;

namespace Belsavel.Game.Collectibles
{
	using CollectibleEvent = System.Action<int, WinPattern, ICollectionReward>;
	using RoomCollectionEvent = System.Action<int>;

	public interface ICollectibleManager
	{
		/// <summary>
		/// Handlers get an int, a WinPattern and an ICollectionReward through the CollectibleEvent
		/// alias declared above.
		/// </summary>
		event CollectibleEvent WinPatternCompleted;
		event RoomCollectionEvent CollectionCompleted;

		int[] InitialCollectibleIds { get; }
		int GetNumCompletedCollections (IList<IRoom> rooms);
		int GetNumberCompletableCollections (IList<IRoom> rooms);
		int GetNumCollectiblesOwned (int roomId);
		int GetNumCollectiblesEarned (int roomId);
		int GetNumCollectiblesTotal (int roomId);
		bool IsCollectionComplete (int roomId);
		bool IsCollectibleOwned (int roomId, int collectibleId);
		bool SetCollectibleOwned (int roomId, int collectibleId);
		bool IsCollectiblePartOfCompletedWinPattern (int roomId, int collectibleId);
		IEnumerable<ICollectible> GetCollectibles (int roomId);
		ICollectible GetCollectible (int roomId, int collectibleId);
		ICollectible GetCollectibleAtIndex (int roomId, int tileIndex);
		List<ICollectionReward> GetDailyRewards ();
	}
}
