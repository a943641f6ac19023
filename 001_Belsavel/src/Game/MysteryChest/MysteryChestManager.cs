using Belsavel.Core.ChangeEvents;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Events;
using Belsavel.Game.MysteryChest.ChangeEvents;
using Belsavel.Game.MysteryChest.Internal;
using Belsavel.Rewards;
using Belsavel.Events;
using System.Collections.Generic;
using Belsavel.Game.PowerUps;
using Belsavel.Game.Rewards;
using System;
using Belsavel.Game.BingoEvents;

namespace Belsavel.Game.MysteryChest
{
	/// <summary>
	/// Implementation of IMysteryChestManager. @see IMysteryChestManager for information.
	/// </summary>
	public class MysteryChestManager : IMysteryChestManager
	{
		int _roomId;
		MysteryChestPayoutPool _payoutPool;
		ICurrencyManager _currencyManager; 
		IChangeEventController _changeEventController;
		List<IMysteryChestPayoutModifier> _payoutModifiers;
		
		/// <param name="unopenedChests">Number of available mystery chests.</param>
		/// <param name="roomId">Room ID of room where chests will be opened.</param>
		/// <param name="payoutList">List of all possible payouts.</param>
		/// <param name="keysCurrencyId">ID for key currency.</param>
		/// <param name="favorCurrencyId">ID for favor currency.</param>
		/// <param name="favorPerMysteryChestKey">Favor required for each key in local context.</param>
		/// <param name="currencyManager">Currency manager, defaults to the CurrencyManagerFactory's manager.</param>
		/// <param name="changeEventController">Change event controller, defaults to ChangeEventController instance.</param>
		public MysteryChestManager(int unopenedChests, int roomId, IMysteryChestPayout[] payoutList, int keysCurrencyId, int favorCurrencyId, int favorPerMysteryChestKey, ICurrencyManager currencyManager = null, IChangeEventController changeEventController = null)
		{
			// A negative count is stored as zero, so every later quantity computed from
			// UnopenedChests starts at zero or above.
			UnopenedChests = Math.Max (0, unopenedChests);
			_roomId = roomId;
			_payoutPool = new MysteryChestPayoutPool( payoutList );
			KeysCurrencyId = keysCurrencyId;
			FavorCurrencyId = favorCurrencyId;
			FavorPerMysteryChestKey = favorPerMysteryChestKey;
			_payoutModifiers = new List<IMysteryChestPayoutModifier>();

			_currencyManager = currencyManager ?? CurrencyManagerFactory.GetCurrencyManager();
			_changeEventController = changeEventController ?? ChangeEventController.Instance;
		}
		
		/// <summary>
		/// The number of mystery chests are available.
		/// </summary>
		public int UnopenedChests { get; private set; }

		/// <summary>
		/// Gets the cost of all mystery chests user has.
		/// </summary>
		/// <value>Cost of all chests.</value>
		public ICurrencyCost TotalUnopenedChestsKeyCost
		{
			get{ return GetKeyCost( UnopenedChests ); }
		}

		/// <summary>
		/// ID of key currency.
		/// </summary>
		int KeysCurrencyId{ get; set; }
		
		/// <summary>
		/// ID of favor Currency.
		/// </summary>
		int FavorCurrencyId{ get; set; }
		
		/// <summary>
		/// Favor required per key.
		/// </summary>
		int FavorPerMysteryChestKey{ get; set; }

		/// <summary>
		/// Gets a MysteryChestPackage with the most user can afford with keys.
		/// </summary>
		/// <returns>The keys mystery chest package.</returns>
		public virtual MysteryChestPackage GetKeysMysteryChestPackage()
		{
			int quantity = GetNumChestsOpenableWithKeys();
			ICurrencyCost cost = GetKeyCost( quantity );
			return new MysteryChestPackage( quantity, cost );
		}
		
		/// <summary>
		/// Gets the favor alternative mystery chest package with what's
		/// not affordable with current keys.
		/// </summary>
		/// <returns>The favor mystery chest package.</returns>
		public MysteryChestPackage GetFavorMysteryChestPackage()
		{
			int quantity = GetNumChestsOpenableWithFavor() ;
			// Favor is charged per chest at the per-key rate, e.g. 2 chests at 50 favor per key
			// costs 100 favor.
			int favorCost = quantity * FavorPerMysteryChestKey;	
			GameCurrencyAmountGroupMessage amountMessage = new GameCurrencyAmountGroupMessage(FavorCurrencyId, favorCost, true);
			GameCurrencyCost cost = new GameCurrencyCost( amountMessage );
			return new MysteryChestPackage( quantity, cost );
		}
		
		/// <summary>
		/// Gets the number of chests openable with keys.
		/// </summary>
		/// <returns>The number chests openable with keys.</returns>
		protected int GetNumChestsOpenableWithKeys()
		{		
			ICurrencyAmount keysAmount = _currencyManager.GetUserCurrency( KeysCurrencyId );
			// Keys are truncated to int and clamped to 0..UnopenedChests, so e.g. 7 keys with 5
			// chests gives 5, and a negative balance gives 0.
			return ((int)keysAmount.Amount).Clamp( 0, UnopenedChests );
 		}
		
		/// <summary>
		/// Gets the number of chests openable with favor.
		/// </summary>
		/// <returns>Number of chests openable with favor.</returns>
		int GetNumChestsOpenableWithFavor()
		{
			int chestsOpenableWithKeys = GetNumChestsOpenableWithKeys();
			// Covers only the chests keys can't, e.g. 5 chests and 3 keys gives 2 chests for
			// favor.
			return Math.Max( 0, UnopenedChests - chestsOpenableWithKeys );
		}
		
		/// <summary>
		/// Gets the key cost of a certain number of mystery chests.
		/// </summary>
		/// <returns>The cost.</returns>
		/// <param name="numberOfMysteryChests">Number of mystery chests.</param>
		protected GameCurrencyCost GetKeyCost( int numberOfMysteryChests )
		{
			// One key per chest, so the key amount equals the chest count.
			GameCurrencyAmountGroupMessage amountMessage = new GameCurrencyAmountGroupMessage(KeysCurrencyId, numberOfMysteryChests, true);
			return new GameCurrencyCost( amountMessage );
		}
		
		/// @see IMysteryChestManager
		/// <remarks>Overrides IMysteryChestManager.CanOpenChestPackage</remarks>
		public bool CanOpenChestPackage( MysteryChestPackage chestPackage )
		{						
			// Rejects empty or negative packages before touching currency, so a zero package never
			// spends or opens anything.
			if( chestPackage.Quantity <= 0 )
			{
				return false;
			}
			// A package built before chests were used up may ask for more than remain; this
			// refuses it rather than opening a partial package.
			if( chestPackage.Quantity > UnopenedChests )
			{
				return false;
			}
			
			return _currencyManager.CheckIfUserCanAffordAll( chestPackage.Cost );
		}
		
		/// @see IMysteryChestManager
		/// <remarks>Overrides IMysteryChestManager.OpenChestPackage</remarks>
		public MysteryChestPackageRewards OpenChestPackage( MysteryChestPackage chestPackage )
		{		
			MysteryChestPackageRewards packageRewards = new MysteryChestPackageRewards();
			// An unaffordable or invalid package returns an empty rewards object, not null;
			// callers can check RewardCount.
			if( !CanOpenChestPackage(chestPackage) )
			{				
				return packageRewards;
			}
			
			// Currency is spent and the chest count reduced before any reward is rolled, so a
			// failure while applying rewards leaves the chests already paid for.
			_currencyManager.SpendAllCurrency( chestPackage.Cost );
			UnopenedChests = Math.Max( 0, UnopenedChests - chestPackage.Quantity ) ;
			
			CollectionRewardsTracker collectionRewardsTracker = new CollectionRewardsTracker();
			// The tracker records collection and win-pattern results produced while rewards apply
			// inside this block, so Apply must run before its getters are read.
			using (collectionRewardsTracker)
			{	
				// This may return fewer rewards than the quantity if the pool runs out of payouts
				// that can apply.
				List<IMysteryChestPayoutReward> payoutRewards =_payoutPool.SelectMysteryChestRewards( chestPackage.Quantity, _roomId );
				for (int i = 0; i < _payoutModifiers.Count; i++)
				{
					// Modifiers run in the order they were added, each one receiving the previous
					// one's list.
					payoutRewards = _payoutModifiers[i].ModifyPayoutsBeforeApply(chestPackage.Quantity, payoutRewards);
				}

				MysteryChestPayoutRewardMessage[] payoutRewardMessages = new MysteryChestPayoutRewardMessage[payoutRewards.Count];
				for( int i = 0; i < payoutRewards.Count; ++i )
				{
					IMysteryChestPayoutReward payoutReward = payoutRewards[i];
					// Apply fills AppliedRewardDescriptor, so the message must be built after it,
					// as on the next lines.
					List<IReward> rewards = payoutReward.Apply( _roomId );
					
					packageRewards.AddRewards( rewards );
					payoutRewardMessages[i] = MysteryChestPayoutRewardFactory.MakeMessageWithPayoutReward( payoutReward );
				}
				
				OpenChestsChangeEventMessage changeEvent = new OpenChestsChangeEventMessage(chestPackage.Quantity, _roomId);
				
				GameCurrencyAmountGroupMessage currencyCostGroupMessage = new GameCurrencyAmountGroupMessage();
				currencyCostGroupMessage.InitializeFromICurrencyCost( chestPackage.Cost );
				
				changeEvent.currencyCostGroupMessage = currencyCostGroupMessage;				
				changeEvent.payoutRewards = payoutRewardMessages;
				changeEvent.collectionRewards = collectionRewardsTracker.GetCollectionRewardMessages();
				changeEvent.completedWinPatterns = collectionRewardsTracker.GetCompletedWinPatternMessages();
				// Read after all rewards apply, so it reflects collectibles gained from this
				// package.
				changeEvent.isCollectionComplete = CollectibleManagerFactory.GetManager().IsCollectionComplete( _roomId );
				
				_changeEventController.AddChangeEvent( changeEvent );

				packageRewards.WinPatternCompletionRewards = collectionRewardsTracker.WinPatternCompletionRewards;

				// Runs after the change event is queued; broadcasts for every reward plus one
				// ChestOpenedEvent with the number of rewards, which may be below the package
				// quantity.
				NotifyRewardedPayout( payoutRewards );
			}

			return packageRewards;
		}

		void NotifyRewardedPayout(List<IMysteryChestPayoutReward> payoutRewards)
		{	
			// Read once after the rewards applied, so every collectible event in this batch
			// carries the same count.
			int numPreviouslyEarnedCollectibles = CollectibleManagerFactory.GetManager().GetNumCollectiblesEarned( _roomId );

			for( int i = 0; i < payoutRewards.Count; ++i ) 
			{				
				IMysteryChestPayoutReward payoutReward = payoutRewards[i];
				
				if (payoutReward.AppliedRewardDescriptor.Experience > 0) 
				{
					EventManager.Broadcast( new ExperienceGainedEvent(payoutReward.AppliedRewardDescriptor.Experience, _roomId) );
				}
				
				if ( payoutReward.AppliedRewardDescriptor.Collectible != null ) 
				{
					int collectibleId = payoutReward.AppliedRewardDescriptor.Collectible.CollectibleId;
					CollectibleCollectedEvent collectibleEvent = new CollectibleCollectedEvent(_roomId, collectibleId, numPreviouslyEarnedCollectibles);
					EventManager.Broadcast( collectibleEvent );
				}	
			}

			EventManager.Broadcast( new ChestOpenedEvent(_roomId, payoutRewards.Count) );
		}

		/// <summary>
		/// Modifiers are never removed and affect every later OpenChestPackage call.
		/// </summary>
		public void AddPayoutModifier(IMysteryChestPayoutModifier payoutModifier)
		{
			_payoutModifiers.Add(payoutModifier);
		}
	}

	/// <summary>
	/// Mystery chest package is the amount and cost of a given number of mystery chests.
	/// </summary>
	public class MysteryChestPackage
	{
		/// <param name="quantity">The number of mystery chests.</param>
		/// <param name="cost">The cost of the total number of mystery chests.</param>
		public MysteryChestPackage( int quantity, ICurrencyCost cost )
		{
			Quantity = quantity;
			Cost = cost;
		}
		
		/// <summary>
		/// The quantity of mystery chests avaialable.
		/// </summary>
		public int Quantity { get; private set; }
		
		/// <summary>
		/// The cost of the total number of mystery chests available.
		/// </summary>
		public ICurrencyCost Cost { get; private set; } 
	}

	/// <summary>
	/// MysteryChestPackageRewards Package's Rewards and CollectibleRewards
	/// </summary>
	public class MysteryChestPackageRewards
	{
		public MysteryChestPackageRewards()
		{
			Rewards = new List<IReward>();
			CollectibleRewards = new List<ICollectible>();
			WinPatternCompletionRewards = new List<WinPatternCompletionReward>();
		}

		/// <summary>
		/// Item Rewards applied during Mystery Chest Application.
		/// </summary>
		public List<IReward> Rewards { get; private set; }

		/// <summary>
		/// Collectible Rewards applied during Mystery Chest Application.
		/// </summary>
		public List<ICollectible> CollectibleRewards { get; private set; }

		/// <summary>
		/// The Win Pattern Completions earned from Mystery Chest Package
		/// </summary>
		public List<WinPatternCompletionReward> WinPatternCompletionRewards { get; set; }

		/// <summary>
		/// Number of rewards earned: Does not include WinPatternCompletionRewards
		/// </summary>
		public int RewardCount 
		{
			get{ return Rewards.Count + CollectibleRewards.Count; }
		}

		/// <summary>
		/// Splits CollectibleRewards from Reward array.
		/// </summary>
		public void AddRewards(List<IReward> rewards)
		{
			if( rewards == null )
			{
				return;
			}

			for (int i = 0; i < rewards.Count; i++)
			{
				// Collectibles go to their own list; everything else, including null entries, goes
				// to Rewards.
				CollectibleReward collectibleReward = rewards[i] as CollectibleReward;

				if( collectibleReward != null )
				{
					CollectibleRewards.Add( collectibleReward );
				} 
				else
				{
					Rewards.Add( rewards[i] );
				}
			}
		}

		public List<IReward> GetCombinedWinPatternCompletionRewards()
		{
			List<IReward> rewardsList = new List<IReward>();

			for( int i = 0; i < WinPatternCompletionRewards.Count; ++i )
			{
				List<IReward> rewards = WinPatternCompletionRewards[i].CollectionReward.Rewards;
				rewardsList. AddRange( rewards );
			}

			// Rewards from all completed win patterns are merged into one combined list.
			return rewardsList.CombineRewards();
		}
	}
}
