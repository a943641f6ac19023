/*
 * Keeps a player's lifetime bingo statistics in the Data message and updates them from game
 * events. Awake attaches the object to the EventManager for five event types, and OnDestroy
 * detaches it, so counts change only while the object is alive. Event handlers and the Add methods
 * write into Data. The public getters and query methods read from it and return 0 whenever Data is
 * null. The private map accessors create empty containers inside Data on first access, so handlers
 * and queries can use them without further null checks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Game.ChangeEvents;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
	[Serializable]
	public class BingoUserAchievements : GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>,
			IEventListenerBase,
			IEventListener<BingoWinCalledRankEvent>,
			IEventListener<BingoBallIndexCalledEvent>,
			IEventListener<WinPatternGainedEvent>,
			IEventListener<PowerUpUseByTypeEvent>,
			IEventListener<BonusDaubByTypeEvent>
	{
		#region MonoBehaviour
		/// <summary>
		/// Detaching before the base teardown stops the EventManager from delivering more events to
		/// an object that is being destroyed.
		/// </summary>
		protected override void OnDestroy()
		{
			DetachFromEvents();
			base.OnDestroy();
		}
		
		/// <summary>
		/// Attaching in Awake pairs with the detach in OnDestroy, so the listeners cover the
		/// object's whole lifetime.
		/// </summary>
		public void Awake()
		{
			AttachToEvents();
		}
		#endregion
		
		#region events
		public void AttachToEvents()
		{
			EventManager.AttachListener<BingoWinCalledRankEvent>(this);
			EventManager.AttachListener<BingoBallIndexCalledEvent>(this);
			EventManager.AttachListener<WinPatternGainedEvent>(this);
			EventManager.AttachListener<PowerUpUseByTypeEvent>(this);
			EventManager.AttachListener<BonusDaubByTypeEvent>(this);
		}
		
		public void DetachFromEvents()
		{
			EventManager.DetachListener<BingoWinCalledRankEvent>(this);
			EventManager.DetachListener<BingoBallIndexCalledEvent>(this);
			EventManager.DetachListener<WinPatternGainedEvent>(this);
			EventManager.DetachListener<PowerUpUseByTypeEvent>(this);
			EventManager.DetachListener<BonusDaubByTypeEvent>(this);
		}
		#endregion
		
		#region public properties
		/// <summary>
		/// Each counter getter below returns 0 instead of throwing while no Data message has
		/// arrived.
		/// </summary>
		public int CardsBingoed
		{
			get
			{
				if( Data == null )
					return 0;
				
				return Data.cardsBingoed;
			}
		}
		
		public int UserDaubs
		{
			get
			{
				if( Data == null )
					return 0;
				
				return Data.userDaubs;
			}
		}
		
		public int CardsPlayed
		{
			get
			{
				if( Data == null )
					return 0;
				
				return Data.cardsPlayed;
			}
		}
		
		public int BoostsUsed
		{
			get
			{
				if( Data == null )
					return 0;
				
				return Data.boostsUsed;
			}
		}
		
		public int OpenedChestsCount
		{
			get
			{
				if( Data == null )
					return 0;
				
				return Data.openedChestsCount;
			}
		}

		public int MaxCashPerGame
		{
			get
			{
				if( Data == null )
					return 0;

				return Data.maxCashPerGame;
			}
		}

		public int TournamentsPlayedCount
		{
			get
			{
				if( Data == null )
					return 0;

				return Data.tournamentsPlayedCount;
			}
		}

		public int HighestTournamentRank
		{
			get
			{
				if( Data == null )
					return 0;

				return Data.highestTournamentRank;
			}
		}

		/// <summary>
		/// Unlike the public getters, this accessor and the four map accessors below do not check
		/// Data for null, so callers check it first. On first use they replace missing containers
		/// with empty ones, which writes into Data.
		/// </summary>
		PowerUpUseListMessage PowerUpsUsedMap
		{
			get
			{
				if( Data.powerUpsUsed == null )
				{
					Data.powerUpsUsed = new PowerUpUseListMessage();
				}
				
				if( Data.powerUpsUsed.values == null )
				{
					Data.powerUpsUsed.values = new PowerUpUseMessage[0];
				}
				
				return Data.powerUpsUsed;
			}
		}
		
		IntToIntDictionaryMessage BonusDaubs
		{
			get
			{
				if( Data.bonusDaubs == null )
				{
					Data.bonusDaubs = new IntToIntDictionaryMessage();
					Data.bonusDaubs.keys = new int[0];
					Data.bonusDaubs.values = new int[0];
				}
				
				return Data.bonusDaubs;
			}
		}

		IntToIntDictionaryMessage WinPatternCounts
		{
			get
			{
				if( Data.winPatternGainedList == null )
				{
					Data.winPatternGainedList = new IntToIntDictionaryMessage();
					Data.winPatternGainedList.keys = new int[0];
					Data.winPatternGainedList.values = new int[0];
				}
				
				return Data.winPatternGainedList;
			}
		}

		IntToIntDictionaryMessage WinRanks
		{
			get
			{
				if( Data.winRanks == null )
				{
					Data.winRanks = new IntToIntDictionaryMessage();
					Data.winRanks.keys = new int[0];
					Data.winRanks.values = new int[0];
				}

				return Data.winRanks;
			}
		}

		IntToIntDictionaryMessage BallIndexWinCalled
		{
			get
			{
				if( Data.bingosAtNumberOfBallsCalledMap == null )
				{
					Data.bingosAtNumberOfBallsCalledMap = new IntToIntDictionaryMessage();
					Data.bingosAtNumberOfBallsCalledMap.keys = new int[0];
					Data.bingosAtNumberOfBallsCalledMap.values = new int[0];
				}

				return Data.bingosAtNumberOfBallsCalledMap;
			}
		}

		#endregion
		
		#region public methods
		/// <summary>
		/// The three Add methods clamp negative amounts to zero, so AddToCardsBingoed(-3) leaves
		/// the count unchanged and AddToCardsBingoed(2) raises 5 to 7. They do nothing while Data
		/// is null.
		/// </summary>
		public void AddToCardsBingoed( int numberToAdd )
		{
			if( Data == null )
				return;
			
			Data.cardsBingoed += Math.Max( numberToAdd, 0 );
		}
		
		public void AddToUserDaubs( int numberToAdd )
		{
			if( Data == null )
				return;
			
			Data.userDaubs += Math.Max( numberToAdd, 0 );
		}
		
		public void AddToCardsPlayed( int numberToAdd )
		{
			if( Data == null )
				return;
			
			Data.cardsPlayed += Math.Max( numberToAdd, 0 );
		}
		
		/// <summary>
		/// Searches the power-up entries in order for the first one whose id and level both match;
		/// if none matches, the result is 0.
		/// </summary>
		public int GetBoostsUsedByType( int id, int level )
		{
			// If we don't have any user data available then return 0 so that we don't crash the app because we don't have data.
			if( Data == null )
				return 0;
			
			// Reading PowerUpsUsedMap here makes sure powerUpsUsed and its values array exist
			// before the loop indexes Data.powerUpsUsed.values directly.
			for( int i = 0; i < PowerUpsUsedMap.values.Length; ++i )
			{
				var powerUpUse = Data.powerUpsUsed.values[i];
				
				if( powerUpUse.powerUpId == id && powerUpUse.level == level )
				{
					return powerUpUse.useCount;
				}
			}
			
			return 0;
		}

		public int GetBonusDaubByType( int daubType )
		{	
			// If we don't have any user data available then return 0 so that we don't crash the app because we don't have data.
			if( Data == null )
				return 0;
			
			// The BonusDaubs accessor creates an empty map when none exists, so the direct read of
			// Data.bonusDaubs that follows is never on null.
			if( BonusDaubs.data.ContainsKey(daubType) == false )
				return 0;
			
			return Data.bonusDaubs.data[daubType];
		}

		public int GetWinPatternCountById( int id )
		{
			// If we don't have any user data available then return 0 so that we don't crash the app because we don't have data.
			if( Data == null )
				return 0;
			
			if( WinPatternCounts.data.ContainsKey(id) == false )
				return 0;
			
			return Data.winPatternGainedList.data[id];
		}

		/// <summary>
		/// Sums the counts for every rank key at or below the given rank, with lower keys counting
		/// as better. With wins stored as {1:2, 2:3, 4:1}, rank 2 gives 2 + 3 = 5.
		/// </summary>
		public int GetBingosAtLeastAtRank( int rank )
		{
			// If we don't have any user data available then return 0 so that we don't crash the app because we don't have data.
			if( Data == null )
				return 0;
			
			int numBingos = 0;

			foreach( var pair in WinRanks.data )
			{
				// keys are ranks. We want to count the number of bingo's you won with this rank or better.
				if( pair.Key <= rank )
				{
					numBingos += pair.Value;
				}
			}

			return numBingos;
		}

		/// <summary>
		/// The same cumulative sum over ball indices: with {20:1, 25:2, 40:4}, index 30 gives 1 + 2
		/// = 3 bingos won by ball 30.
		/// </summary>
		public int GetBingosAtLeastAtBallIndex(int index)
		{
			// If we don't have any user data available then return 0 so that we don't crash the app because we don't have data.
			if( Data == null )
				return 0;
			
			int numBingos = 0;
			
			foreach( var pair in BallIndexWinCalled.data )
			{
				// keys are ball indices. We want to count the number of bingo's you won at this ball index or earlier.
				if( pair.Key <= index )
				{
					numBingos += pair.Value;
				}
			}
			
			return numBingos;
		}
		#endregion
		
		#region IEventListener
		public void OnEventReceived (BonusDaubByTypeEvent evt)
		{
			int daubType = evt.SpecialTileId;
			int numberToAdd = evt.Count;
			
			if( Data == null )
				return;
			
			int currentTotal = 0;
			// TryGetValue leaves currentTotal at 0 for an unseen type, so the first event stores
			// just its count. An existing total of 4 plus an event count of 3 becomes 7.
			BonusDaubs.data.TryGetValue(daubType, out currentTotal);
			BonusDaubs.data[daubType] = numberToAdd + currentTotal;
		}
		
		public void OnEventReceived(PowerUpUseByTypeEvent evt)
		{
			int id = evt.PowerUpId;
			int level = evt.Level;
			int numberToAdd = evt.Count;
			
			if( Data == null )
				return;
			
			// The overall boost total grows only by non-negative amounts, while the per-type entry
			// below adds the count as given.
			Data.boostsUsed += Math.Max( numberToAdd, 0 );
			
			bool foundExistingUse = false;
			
			foreach(var powerUpUse in PowerUpsUsedMap.values)
			{
				if( powerUpUse.powerUpId == id &&
					powerUpUse.level == level )
				{
					powerUpUse.useCount += numberToAdd;
					foundExistingUse = true;
					break;
				}
			}
			
			if( foundExistingUse == false )
			{
				// No entry matches this id and level, so the array is rebuilt one slot longer.
				// With two existing entries, the old ones are copied to slots 0 and 1 and the new
				// entry goes in slot 2.
				int index = PowerUpsUsedMap.values.Length;
				
				PowerUpUseMessage[] newValues = new PowerUpUseMessage[index + 1];
				Data.powerUpsUsed.values.CopyTo(newValues, 0);
				
				newValues[index] = new PowerUpUseMessage( id, level, numberToAdd );
				
				PowerUpsUsedMap.values = newValues;
			}
		}
		
		public void OnEventReceived(WinPatternGainedEvent evt)
		{
			if( Data == null )
				return;
			
			int currentTotal = 0;
			WinPatternCounts.data.TryGetValue(evt.WinPatternId, out currentTotal);
			WinPatternCounts.data[evt.WinPatternId] = evt.Count + currentTotal;
		}

		/// <summary>
		/// Each event counts one bingo at its ball index, so three events at index 25 store 3 under
		/// key 25.
		/// </summary>
		public void OnEventReceived(BingoBallIndexCalledEvent evt)
		{
			if( Data == null )
				return;

			int currentTotal = 0;
			BallIndexWinCalled.data.TryGetValue( evt.BallIndex, out currentTotal );
			BallIndexWinCalled.data[evt.BallIndex] = currentTotal + 1;
		}

		public void OnEventReceived(BingoWinCalledRankEvent evt)
		{
			if( Data == null )
				return;

			int currentTotal = 0;
			WinRanks.data.TryGetValue( evt.Rank, out currentTotal );
			WinRanks.data[evt.Rank] = currentTotal + 1;
		}
		#endregion
	}
}
