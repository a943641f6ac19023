/*
 * Builds client-side reward lists from tournament reward messages and orders their currency
 * entries. GenerateRewardSchedule maps each key of a schedule message to the list CreateReward
 * builds, and SortRewardCurrencies reorders currency amounts in place by currency id.
 */
using System; 
using System.Collections.Generic;
 
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Rewards;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Rewards;
using Belsavel.LorreNo;

namespace Belsavel.Game.Tournament
{
	public static class ITournamentRoomDataUtils 
	{
		/// <summary>
		/// A null message gives an empty schedule; if a key repeats, the later entry overwrites the
		/// earlier one.
		/// </summary>
		public static Schedule<int, List<IReward>> GenerateRewardSchedule(TournamentRewardScheduleMessage scheduleMessage)
		{
			var scheduleDictionary = new Dictionary<int, List<IReward>>();

			if(scheduleMessage == null)
				return new Schedule<int, List<IReward>>();

			scheduleMessage.data.ForEach(rewardPair => {
				scheduleDictionary[rewardPair.Key] = CreateReward(rewardPair.Value);	                   
			});

			return new Schedule<int, List<IReward>>(scheduleDictionary);
		}

		// Generate an estimated of a server reward for client display
		public static List<IReward> CreateReward(AppRewardMessage message)
		{
			// Currency rewards come first, one per amount entry, then a single power-up reward
			// when the quantity is above zero; a message with neither yields an empty list.
			var rewards = new List<IReward>();
			
			if(message.currencyReward != null)
			{
				message.currencyReward.currencyAmounts.ForEach(amountMessage => {
					var currencyReward = new CurrencyReward(amountMessage.currencyId, amountMessage.amount);
					rewards.Add (currencyReward);
				});
			}

			if(message.powerUpRewardQuantity > 0)
			{
				var reward = new TournamentPowerUpReward(message.powerUpRewardQuantity);
				rewards.Add(reward);
			}

			return rewards;
		}

		// Sort currency rewards so they display in the correct order.
		public static void SortRewardCurrencies(this TournamentRewardScheduleMessage bracketRewards)
		{
			if(bracketRewards == null)
				return;
			
			foreach(var pair in bracketRewards.data)
			{
				var group = pair.Value.currencyReward;
				if(group == null)
					continue;
				
				// Groups without a currency reward are skipped above. Ordering is ascending by
				// currency id, so ids 3, 1, 2 become 1, 2, 3.
				group.currencyAmounts.InsertionSort(CurrencyIdCompare);
			}
		}
		
		static int CurrencyIdCompare(GameCurrencyAmountMessage x, GameCurrencyAmountMessage y)
		{
			return x.currencyId.CompareTo(y.currencyId);
		}
	}
}
