using Belsavel.Core;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using Belsavel.LimitedTimeEvents;
using System.Collections.Generic;

namespace Belsavel.Game.MysteryChest
{
	/// <summary>
	/// Mystery chest payout reward is the actual perceived reward during mystery chest
	/// opening. This reward might comprise of items, collectibles, currency, experience.
	/// </summary>
	public abstract class MysteryChestPayoutReward : IMysteryChestPayoutReward
	{
		public MysteryChestPayoutReward()
		{
		}

		public MysteryChestPayoutReward( MysteryChestPayoutRewardMessage message ) : base()
		{
			_message = message;
		}

		/// <summary>
		/// The descriptor of the application of this reward.
		/// This is useful for knowing exactly what reward was achieved.
		/// </summary>
		IAppRewardDescriptor _appliedRewardDescriptor;

		/// <summary>
		/// Describes the reward applied by the IMysteryChestPayoutReward.
		/// </summary>
		public IAppRewardDescriptor AppliedRewardDescriptor {
			get {
				if (_appliedRewardDescriptor == null)
				{
					// Before Apply runs, an empty descriptor is returned instead of null, so
					// callers can read fields without null checks.
					return new AppRewardDescriptor();
				}
				return _appliedRewardDescriptor;
			}
		}
		
		/// <summary>
		/// The message that was used to describe the mystery chest payout reward.
		/// </summary>
		protected MysteryChestPayoutRewardMessage _message;

		/// @see IMysteryChestPayoutReward
		public virtual bool CanApply( int roomId )
		{
			return true;
		}
		
		/// <summary>
		/// Creates an IAppRewardDescriptor that fully describes the actual reward from the payout reward.
		/// </summary>
		protected abstract IAppRewardDescriptor MakeRewardDescriptor(int roomId);
	
		/// @see IMysteryChestPayoutReward
		public List<IReward> Apply( int roomId )
		{
			// CanApply is checked again because the state may have changed since the pool's
			// selection, e.g. an earlier chest in the same package took the last collectible.
			if( !CanApply( roomId ) )
			{
				_appliedRewardDescriptor = new AppRewardDescriptor();
				return new List<IReward>();
			}
			
			_appliedRewardDescriptor = MakeRewardDescriptor( roomId ) ;
			List<IReward> rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor( AppliedRewardDescriptor );
			rewards.ForEach( (IReward reward) => { reward.Apply(); } );
			return rewards;
		}
	}
	
	/// <summary>
	/// Mystery chest payout reward collectible: The applied reward
	/// should be a collectible. A collectible not yet owned is selected,
	/// seeded by the user's id.
	/// 
	/// In the case that every collectible is collected it will result in
	/// a null reward.
	/// </summary>
	public class MysteryChestPayoutRewardCollectible : MysteryChestPayoutReward
	{
		public MysteryChestPayoutRewardCollectible( MysteryChestPayoutRewardMessage message ) : base (message)
		{
			// The user id seeds the hash so that different users get different picks from the same
			// set of collectibles.
			_baseHash = GameContextModel<Belsavel.Core.GameContext.IUserInfoMessage, UserInfo>.Instance.Id;
		}

		int _baseHash;
		
		public override bool CanApply( int roomId )
		{
			int numCollectiblesToGive = _message.rewardedCollectibleQuantity;
			if (numCollectiblesToGive <= 0)
			{
				return false;
			}

			int numNotAcquiredCollectibles = CollectibleManagerFactory.GetManager().GetNumCollectiblesNotOwned(roomId);
			// Can't give more collectibles than remain unowned; with none left, this payout is
			// dropped from the pool.
			if (numCollectiblesToGive > numNotAcquiredCollectibles)
			{
				return false;
			}
			
			return true;
		}
		
		/// Creates a collectible descriptor that represents a collectible to give to player.
		protected override IAppRewardDescriptor MakeRewardDescriptor(int roomId)
		{	
			AppRewardDescriptor descriptor = new AppRewardDescriptor();
			
			List<ICollectible> uncollectedCollectibles = CollectibleManagerFactory.GetManager().GetCollectiblesNotOwned(roomId);

			// The seed depends on room and how many remain, so the same user in the same state
			// always gets the same collectible.
			int randomHash = ComputeHash( roomId, uncollectedCollectibles.Count );

			descriptor.Collectible = uncollectedCollectibles.Random( randomHash );
			return descriptor;
		}

		private int ComputeHash(int roomId, int numCollectiblesNotOwned)
		{
			string str = string.Format("{0}:{1}", roomId, numCollectiblesNotOwned);
			return MathUtils.ComputeHash( str, _baseHash );
		}
	}
	
	/// <summary>
	/// Mystery chest payout reward currency: Applies a reward down as
	/// currency as described by the given currency group message in the tuning.
	/// </summary>
	public class MysteryChestPayoutRewardCurrency : MysteryChestPayoutReward
	{
		
		public MysteryChestPayoutRewardCurrency( MysteryChestPayoutRewardMessage message ) : base( message )
		{
		}

		/// <summary>
		/// Make a descriptor that describes the stored reward in currency.
		/// </summary>
		/// <returns>The reward descriptor.</returns>
		/// <param name="roomId">Room identifier.</param>
		protected override IAppRewardDescriptor MakeRewardDescriptor(int roomId)
		{
			AppRewardDescriptor descriptor = new AppRewardDescriptor();
			
			if( _message.rewardedCurrencyGroupMessage == null )
			{
				return descriptor;
			}
			
			Currency.GameCurrencyReward rewardedCurrency = new Currency.GameCurrencyReward( _message.rewardedCurrencyGroupMessage );
			descriptor.CurrencyReward = rewardedCurrency;
			return descriptor;
		}
	}
	
	/// <summary>
	/// Mystery chest payout reward Event: Applies a reward that is
	/// an event task.
	/// </summary>
	public class MysteryChestPayoutRewardEvent : MysteryChestPayoutReward
	{
		public int EventId { get; private set; }
		public int TaskId { get; private set; }
		public System.Collections.Generic.IList<string> PayoutsEarned { get; private set; }

		public MysteryChestPayoutRewardEvent( MysteryChestPayoutRewardMessage message ) : base ( message )
		{
			EventId = message.eventRewards.eventId;
			TaskId = message.eventRewards.taskId;
			PayoutsEarned = message.eventRewards.payoutsEarned;
		}

		public MysteryChestPayoutRewardEvent( BingoEvents.BingoEventPayout bingoEventPayout )
		{
			EventId = bingoEventPayout.eventId;
			TaskId = bingoEventPayout.taskId;
			PayoutsEarned = bingoEventPayout.payoutRewards;
		}

		public override bool CanApply (int roomId)
		{
			LimitedTimeEvents.ILimitedTimeEvent limitedTimeEvent = LimitedTimeEvents.LimitedTimeEventManager.Instance.EventWithId( EventId );

			// An unknown, expired or taskless event makes this payout unavailable.
			if ( limitedTimeEvent.IsValid() == false )
			{
				return false;
			}

			if ( limitedTimeEvent.IsExpiredEvent() == true )
			{
				return false;
			}

			LimitedTimeEvents.ILimitedTimeEventTask currentTask = limitedTimeEvent.GetCurrentTask();
			if ( currentTask.IsValid() == false )
			{
				return false;
			}
			
			// CanCompleteTask being true means the task is already done, so no more progress is
			// given.
			if ( currentTask.CanCompleteTask() ) // task already complete
			{
				return false;
			}

			return true;
		}
		
		protected override IAppRewardDescriptor MakeRewardDescriptor( int roomId )
		{
			AppRewardDescriptor descriptor = new AppRewardDescriptor();

			BingoEvents.BingoEventPayout bingoEventPayout = new BingoEvents.BingoEventPayout( EventId, TaskId, PayoutsEarned );
			descriptor.BingoEventPayout = bingoEventPayout;

			return descriptor;
		}
	}
	
	/// <summary>
	/// Mystery chest payout reward experience: Applies a reward that is
	/// in the amount of experience.
	/// </summary>
	public class MysteryChestPayoutRewardExperience : MysteryChestPayoutReward
	{
		public MysteryChestPayoutRewardExperience( MysteryChestPayoutRewardMessage message ) : base( message )
		{
		}
		
		/// <summary>
		/// Builds a IAppRewardDescriptor to experience amount.
		/// </summary>
		/// <returns>The reward descriptor.</returns>
		/// <param name="roomId">Room identifier.</param>
		protected override IAppRewardDescriptor MakeRewardDescriptor(int roomId)
		{
			AppRewardDescriptor descriptor = new AppRewardDescriptor();
			// A negative tuned experience is clamped to zero.
			descriptor.Experience = System.Math.Max( 0, _message.rewardedExperience );
			return descriptor;
		}
	}
	
	/// <summary>
	/// Mystery chest payout reward powerup: Applies a reward that is
	/// in the amount PowerUps.
	/// </summary>
	public class MysteryChestPayoutRewardPowerUp : MysteryChestPayoutReward
	{
		public MysteryChestPayoutRewardPowerUp( MysteryChestPayoutRewardMessage message ) : base(message)
		{
		}
		
		/// <summary>
		/// Transformation from tuning into PowerUpQuantities as IRewards.
		/// </summary>
		/// <returns>The reward descriptor.</returns>
		/// <param name="roomId">Room identifier.</param>
		protected override IAppRewardDescriptor MakeRewardDescriptor(int roomId)
		{
			AppRewardDescriptor descriptor = new AppRewardDescriptor();

			if( _message.rewardedPowerUps == null )
			{
				return descriptor;
			}

			// A power-up reward with an empty list gives an empty descriptor rather than failing.
			if( _message.rewardedPowerUps.Length <= 0 )
			{
				return descriptor;
			}

			int numRewardedPowerUps = _message.rewardedPowerUps.Length;
			descriptor.PowerUpQuantities = new PowerUps.PowerUpQuantity[numRewardedPowerUps];

			for (int i = 0; i < numRewardedPowerUps; i++)
			{
				PowerUps.PowerUpQuantityMessage powerUpQuantityMessage = _message.rewardedPowerUps[i];
				descriptor.PowerUpQuantities[i] = new PowerUps.PowerUpQuantity( powerUpQuantityMessage );				
			}
			
			return descriptor;
		}
	}
}
