using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.API;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	/// <summary>
	/// The screens around the hub of regular tournament 5 (room 7, 30 coins a match, 500/300/100
	/// coins for the first three places): the grand prize and payout info, and coming back after a
	/// round as the pregame re-entry state presents it (the round animations, the name prompt after
	/// the first round).
	/// </summary>
	public class TournamentHubScreensTests : TournamentApp
	{
		/// <summary>The first match paid and the given rounds played.</summary>
		ITournamentManager Load(params int[] scores)
		{
			ITournamentManager manager = LoadTournament(100);
			manager.StartTournament(kTournament, 1);
			foreach (int score in scores)
			{
				// The game request adds the round it starts (RequestAndCountdownStateMachineBehaviour).
				manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData.GetLast().AddRound();
				manager.AddRoundResult(kTournament, score, 4);
			}
			return manager;
		}

		/// <summary>The hub as the pregame states of the bingo room present it (TournamentPregameReEntryStateMachineBehavior: animated).</summary>
		TournamentHubView ShowHub(ITournamentManager manager, Action play, bool animated)
		{
			PoolRoundTiles();
			_hub = manager.PresentTournamentHubDialog(kTournament, "Candy Room", play, animated);
			Engine.Run(2);
			return UnityEngine.Object.FindObjectOfType<TournamentHubView>();
		}

		/// <summary>The hub again after a round; the grand prize was shown on the first entry.</summary>
		TournamentRoundItemView[] ShowHubAgain(ITournamentManager manager, Action play)
		{
			manager.MarkTournamentGrandPrizeAsSeen(kTournament);
			return ShowHub(manager, play, true).GetComponentsInChildren<TournamentRoundItemView>();
		}

		[Fact]
		public void TheFirstEntryShowsTheGrandPrizeOnceAndClosingItIsRememberedAndTold()
		{
			ITournamentManager manager = Load();

			ShowHub(manager, () => { }, false);
			var grandPrize = UnityEngine.Object.FindObjectOfType<RewardItemViewList>();
			bool seenWhileShown = manager.LoadUserTournamentDataByTournamentId(kTournament).HasGrandPrizeShown;
			grandPrize.GetComponent<Dialog>().Hide();
			Engine.Run(2);

			Assert.StartsWith("TournamentGrandPrizeDialog", grandPrize.name);
			Assert.False(seenWhileShown);
			Assert.True(manager.LoadUserTournamentDataByTournamentId(kTournament).HasGrandPrizeShown);
			Assert.Equal(5, Queued<MarkTournamentGrandPrizeSeenChangeEventMessage>().tournamentId);
		}

		[Fact]
		public void TheHeadersPayoutButtonShowsThePayoutDialog()
		{
			ITournamentManager manager = Load();
			manager.MarkTournamentGrandPrizeAsSeen(kTournament);
			TournamentHubView hub = ShowHub(manager, () => { }, false);

			hub.GetComponentInChildren<TournamentHubHeaderView>().OnPayoutInfoButtonPressed();
			Engine.Run(2);
			bool shown = UnityEngine.Object.FindObjectOfType<TournamentPayoutView>() != null;

			// (The place lists' labels are not read: the engine stand-in's Instantiate does not remap
			// references inside [Serializable] structs such as RewardItemOutlets.)
			Assert.True(shown);
		}

		static bool IsIn(TournamentRoundItemView round, string state)
		{
			return round.GetComponent<AnimatorStateMachineAdapter>().IsInState(state);
		}

		[Fact]
		public void AfterTheFirstRoundItsTileCompletesTheNextUnlocksAndANamelessPlayerIsAskedForAName()
		{
			ITournamentManager manager = Load(200);

			TournamentRoundItemView[] rounds = ShowHubAgain(manager, () => { });
			bool askedDuringAnimation = UnityEngine.Object.FindObjectOfType<TournamentEnterNameView>() != null;
			Engine.Run(120);

			Assert.False(askedDuringAnimation);
			Assert.True(IsIn(rounds[0], "RoundCompletedIdle"));
			Assert.True(IsIn(rounds[1], "RoundAvailableIdle"));
			Assert.True(IsIn(rounds[2], "RoundLockedIdle"));
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<TournamentEnterNameView>());
		}

		[Fact]
		public void TheRoundTilesOfTheFirstEntryAreTakenFromThePoolAgainWhenThePlayerComesBack()
		{
			ITournamentManager manager = Load();
			manager.MarkTournamentGrandPrizeAsSeen(kTournament);
			TournamentRoundItemView[] first = ShowHub(manager, () => { }, false).GetComponentsInChildren<TournamentRoundItemView>();
			// The hub closes once the game starts; its round tiles go back to the pool.
			_hub.Dispose();
			Engine.Run(2);
			manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData.GetLast().AddRound();
			manager.AddRoundResult(kTournament, 200, 4);

			// Back from the round, as TournamentPregameReEntryStateMachineBehavior presents the hub (animated).
			_hub = manager.PresentTournamentHubDialog(kTournament, "Candy Room", () => { }, true);
			Engine.Run(2);
			TournamentRoundItemView[] again = UnityEngine.Object.FindObjectOfType<TournamentHubView>().GetComponentsInChildren<TournamentRoundItemView>();

			Assert.Equal(3, first.Length);
			Assert.Equal(first.OrderBy(tile => tile.GetInstanceID()), again.OrderBy(tile => tile.GetInstanceID()));
		}

		[Fact]
		public void ReplayingWithoutTheCoinsShowsTheNeedMoreCoinsDialogUntilTheHubCloses()
		{
			ITournamentManager manager = Load(200, 150, 100);
			GameContextModel<ISharedConstants, SharedConstants>.Instance.InitGameContextModel(_store, "AppConstants", CacheDataType.System);
			Push(_store, "AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { cashCurrencyId = kCoins } });
			try
			{
				Push(_store, "UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 20) } });
				manager.MarkTournamentGrandPrizeAsSeen(kTournament);
				int played = 0;
				TournamentHubView hub = ShowHub(manager, () => played++, false);

				hub.OnReplayButtonPressed();
				Engine.Run(2);
				bool shown = UnityEngine.Object.FindObjectOfType<TournamentNeedMoreCoinsView>() != null;
				_hub.Dispose();
				_hub = null;
				Engine.Run(2);

				Assert.True(shown);
				Assert.Equal(0, played);
				Assert.Equal(20, _wallet.GetUserCurrency(kCoins).Amount);
				Assert.Single(manager.LoadUserTournamentDataByTournamentId(kTournament).MatchData);
				Assert.Null(UnityEngine.Object.FindObjectOfType<TournamentNeedMoreCoinsView>());
			}
			finally
			{
				GameContextModel<ISharedConstants, SharedConstants>.Instance.Data.SharedConstants.cashCurrencyId = 0;
			}
		}
	}
}
