using Belsavel.Currency;

namespace Belsavel.Game.MysteryChest
{
	/// <summary>
	/// Mystery chest payout reward factory: vends IMysteryChestPayoutReward objects from tuning
	/// and vends tuning from IMysteryChestPayoutRewards.
	/// </summary>
	public static class MysteryChestPayoutRewardFactory
	{
		/// <summary>
		/// Vends an IMysteryChestPayoutReward with a tuning message.
		/// </summary>
		/// <returns>The payout reward that will yield the reward described by the tuning message when applied.</returns>
		/// <param name="message">Tuning message.</param>
		public static IMysteryChestPayoutReward MakePayoutRewardWithMessage( MysteryChestPayoutRewardMessage message )
		{
			// The first matching field wins in this order: power-ups, collectibles, currency,
			// experience. A message with several set yields only the first kind. Event rewards are
			// never built here.
			if( message.rewardedPowerUps != null && message.rewardedPowerUps.Length > 0 )
			{
				return new MysteryChestPayoutRewardPowerUp( message );
			}
			
			if ( message.rewardedCollectibleQuantity > 0 )
			{
				return new MysteryChestPayoutRewardCollectible( message );
			}
			
			if ( message.rewardedCurrencyGroupMessage != null )
			{
				return new MysteryChestPayoutRewardCurrency( message );
			}
			
			if ( message.rewardedExperience > 0 )
			{
				return new MysteryChestPayoutRewardExperience( message );
			}
			
			// A message with nothing usable becomes a reward that never applies, so the pool
			// discards it when drawn.
			return new NullMysteryChestPayoutReward();
		}
		
		/// <summary>
		/// Vends a tuning message that describes a given payout reward.
		/// </summary>
		/// <returns>Tuning message describing rewards of the given payout reward.</returns>
		/// <param name="payoutReward">Payout reward being described.</param>
		public static MysteryChestPayoutRewardMessage MakeMessageWithPayoutReward( IMysteryChestPayoutReward payoutReward )
		{
			MysteryChestPayoutRewardMessage message = new MysteryChestPayoutRewardMessage();
			
			Game.Rewards.IAppRewardDescriptor descriptor = payoutReward.AppliedRewardDescriptor;
			message.rewardedExperience = descriptor.Experience;
			
			if( descriptor.Collectible != null )
			{
				message.rewardedCollectibleIds = new int[] {descriptor.Collectible.CollectibleId};
			}
			
			// Power-ups are always written, even when the descriptor has none.
			message.rewardedPowerUps = PowerUps.PowerUpQuantity.MakeMessagesWithPowerUpQuantities( descriptor.PowerUpQuantities );
			
			if( descriptor.CurrencyReward != null && descriptor.CurrencyReward.IsValid() )
			{
				message.rewardedCurrencyGroupMessage = new Currency.GameCurrencyAmountGroupMessage();
				message.rewardedCurrencyGroupMessage.InitializeFromICurrencyReward( descriptor.CurrencyReward );
			}

			BingoEvents.BingoEventPayout eventPayout = descriptor.BingoEventPayout;
			// An eventId of zero or less means no event payout, so eventRewards stays unset.
			if ( eventPayout.eventId > 0 )
			{
				message.eventRewards = new BingoEvents.BingoEventPayoutRewardsMessage();
				message.eventRewards.eventId = descriptor.BingoEventPayout.eventId;
				message.eventRewards.taskId = descriptor.BingoEventPayout.taskId;
				// The payout names are copied into a new array so the message doesn't share the
				// descriptor's list.
				message.eventRewards.payoutsEarned = new string[ descriptor.BingoEventPayout.payoutRewards.Count ];
				descriptor.BingoEventPayout.payoutRewards.CopyTo( message.eventRewards.payoutsEarned, 0 );
			}

			return message;
		}
	}
}
