/*
 * Holds the win patterns from the latest data in two id-keyed maps, one for standard bingo and one
 * for collections, and serves lookups by pattern type. Each data update rebuilds both maps and
 * replaces the grouped collection patterns when the message carries them. It then raises
 * CollectionWinPatternsUpdated with the collection map. A lookup by an unrecognised type goes to a
 * fresh empty map, so it finds nothing, and nothing written to that map is kept.
 */
using UnityEngine;
using Belsavel.Game.Collectibles;

namespace Belsavel.Game.Bingo
{
	[System.Serializable]
	public class WinPatternList : Belsavel.Core.GameContextModel<WinPatternListMessage, WinPatternList>, ICollectionWinPatternDataProvider
	{
		/// <summary>
		/// The empty delegate lets the event be raised without a null check even when nothing has
		/// subscribed.
		/// </summary>
		public event System.Action<WinPatternMap> CollectionWinPatternsUpdated = delegate {};

		WinPatternMap _standardBingoWinPatternMap = new WinPatternMap();
		WinPatternMap _collectionWinPatternMap = new WinPatternMap();
		Belsavel.Game.GroupedWinPatternsMessage[] _groupedCollectionWinPatterns = new Belsavel.Game.GroupedWinPatternsMessage[0];

		public WinPatternMap CollectionWinPatterns { get { return _collectionWinPatternMap; } }

		public Belsavel.Game.GroupedWinPatternsMessage[] GroupedCollectionWinPatterns { get { return _groupedCollectionWinPatterns; } }

		public WinPattern LoadById(int winPatternId, WinPatternType winPatternType)
		{
			WinPatternMap winPatternMap = GetMapForWinPatternType(winPatternType);

			return winPatternMap.LoadById(winPatternId);
		}

		/// <summary>
		/// Returns a new map holding only the requested ids found in the chosen map, so ids [1, 5]
		/// against a map holding 1 and 2 yield just 1. A null id array yields an empty map.
		/// </summary>
		public WinPatternMap LoadByIdList(int[] winPatternIds, WinPatternType winPatternType)
		{
			WinPatternMap filteredMap = new WinPatternMap();

			if (winPatternIds == null)
			{
				return filteredMap;
			}

			WinPatternMap fullMap = GetMapForWinPatternType(winPatternType);

			for (int n = 0; n < winPatternIds.Length; n++)
			{
				if (fullMap.ContainsKey(winPatternIds[n]))
				{
					filteredMap[winPatternIds[n]] = fullMap[winPatternIds[n]];
				}
			}

			return filteredMap;
		}

		#region private

		private WinPatternMap GetMapForWinPatternType(WinPatternType winPatternType)
		{
			switch (winPatternType)
			{
				case WinPatternType.StandardBingo:
				{
					return _standardBingoWinPatternMap;
				}
				case WinPatternType.Collection:
				{
					return _collectionWinPatternMap;
				}
			}

			return new WinPatternMap();
		}

		#endregion

		#region GameContextModel
		protected override void HandleDataUpdated (WinPatternListMessage data)
		{
			_standardBingoWinPatternMap.Clear();
			_collectionWinPatternMap.Clear();

			if (data == null)
				return;

			// A message without grouped patterns keeps the array stored earlier rather than
			// clearing it.
			if( data.groupedCollectionWinPatterns != null )
			{
				_groupedCollectionWinPatterns = data.groupedCollectionWinPatterns;
			}

			if (data.bingoStandardWinPatterns != null)
			{
				for (int i = 0; i < data.bingoStandardWinPatterns.Length; ++i)
				{
					var winPatternMessage = data.bingoStandardWinPatterns[i];

					// A repeated pattern id keeps the last message's pattern.
					_standardBingoWinPatternMap[winPatternMessage.winPatternId] = new WinPattern(winPatternMessage);
				}
			}

			if (data.collectionWinPatterns != null)
			{
				for (int i = 0; i < data.collectionWinPatterns.Length; ++i)
				{
					var winPatternMessage = data.collectionWinPatterns[i];

					_collectionWinPatternMap[winPatternMessage.winPatternId] = new WinPattern(winPatternMessage);
				}
			}

			// This line is not reached for a null message, so listeners hear only about rebuilt
			// data.
			CollectionWinPatternsUpdated(CollectionWinPatterns);
		}
		#endregion
	}
}
