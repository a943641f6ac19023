/*
 * Records one tournament's reward collection as a change event. It holds the tournament id, the
 * currency and power-ups granted, and a time kept in the header that the explicit IChangeEvent
 * property returns.
 */
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Tournament
{
	public class CollectTournamentRewardChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage baseChangeEvent;
		public int tournamentId;
		public IntToIntDictionaryMessage powerUpsRewarded;
		public GameCurrencyAmountGroupMessage currencyRewarded;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return baseChangeEvent; }
		}

		/// <summary>
		/// Creates the header here, so SetRewards can set baseChangeEvent.time without checking for
		/// null.
		/// </summary>
		public CollectTournamentRewardChangeEventMessage()
		{
			baseChangeEvent = new ChangeEventMessage();
		}

		/// <summary>
		/// Calls this() first, so the header is built before the id is stored.
		/// </summary>
		public CollectTournamentRewardChangeEventMessage(int tournamentId) : this()
		{
			this.tournamentId = tournamentId;
		}

		/// <summary>
		/// Records what the collection gave: the currency, the power-ups generated and the time
		/// they were generated for.
		/// </summary>
		public void SetRewards(GameCurrencyAmountGroupMessage currency, Dictionary<int, int> powerUps, long time)
		{
			currencyRewarded = currency;
			powerUpsRewarded = new IntToIntDictionaryMessage { data = powerUps };
			baseChangeEvent.time = time;
		}
	}
}
