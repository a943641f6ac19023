/*
 * Holds per-user collection state. Room collections are enumerated, ownership is read and set by
 * room and collectible id, and completion is given as a count, a float progress and a bool.
 */
using System;
using System.Collections.Generic;

using Belsavel.Game.Bingo;

namespace Belsavel.Game.Collectibles
{
	using WinPatternCompleteEvent = Action<int, int, WinPattern>;
	using RoomCollectionEvent = Action<int>;

	public interface IUserCollectionDataProvider
	{
		/// <summary>
		/// Unlike the ICollectibleManager event, these handlers get two ints and a WinPattern, with
		/// no reward object.
		/// </summary>
		event WinPatternCompleteEvent WinPatternCompleted;
		event RoomCollectionEvent CollectionCompleted;

		IEnumerable<IUserRoomCollection> UserRoomCollections { get; }
		int MaxCollectibleId { get; }
		int[] InitialCollectibleIds { get; }
		bool IsCollectibleOwned (int roomId, int collectibleId);
		bool SetCollectibleOwned (int roomId, int collectibleId);
		bool IsCollectiblePartOfCompletedWinPattern (int roomId, int collectibleId);
		int GetNumCollectiblesOwned (int roomId);
		float CollectionCompletionProgress (int roomId);
		bool IsCollectionComplete (int roomId);
	}
}
