/*
 * Registers the game context models the flash tournament rewards dialog reads and feeds each one
 * through Push, so data arrives by the same serialized server update real data takes. It then
 * presents the dialog for rank 5 and checks three things: the tier label, that paging cycles over
 * the tiers, and that the tournament's expiry takes the dialog down. The factory and Engine hold
 * static state, so the finally block disposes the models and resets both, even when an assertion
 * fails.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.Rewards;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class FlashTournamentRankRewardsTests
	{
		/// <summary>
		/// Currency id given to every reward group; only rank labels are asserted, so neither it
		/// nor the amounts affect the outcome.
		/// </summary>
		const int kCoins = 3;

		/// <summary>
		/// Wraps one message in a one-key context update and serializes it; every call below uses
		/// the key that model was initialised with.
		/// </summary>
		static void Push(GameContextController store, string key, ProtobufMessage message)
		{
			var context = new GameContextMessage();
			context.keys = new[] { key };
			context.values = new[] { new SelfDescribingProtobufMessage(message) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		static AppRewardMessage Coins(int amount)
		{
			return new AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, amount) };
		}

		[Fact]
		public void ARankOpensItsTierPagingWrapsOverTheRewardTiersAndTheTournamentsEndClosesIt()
		{
			// The flash tournament models as the loader registers them, with a bracket whose rewards
			// run 1st-3rd, 4th-10th, and nothing from 11th;
			// the player (level 12) has the tournament world unlocked.
			GameContextController store = StartHelpers.StartControllers(1).gameContext;
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			Push(store, "UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 12 } });
			WorldManager.Instance.InitGameContextModel(store, "WorldList", CacheDataType.System);
			Push(store, "WorldList", new WorldListMessage { values = new[] { new WorldMessage { worldId = 2, minLevel = 10, isEnabled = true, isTournament = true } } });
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			// Group 9 matches the tournamentGroupId of the bracket pushed below.
			Push(store, "AppConstants", new AppConstantsMessage { flashTournamentGroupId = 9 });
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(store, "AppStrings", CacheDataType.System, true);
			var strings = new AppStringsMessage();
			// The range label is filled with ordinals, which is why rank 5 reads "4th to 10th".
			strings.data["FLASH_TOURNAMENT_REWARDS:RANK_RANGE_LABEL"] = "{0} to {1}";
			strings.data["FLASH_TOURNAMENT_REWARDS:RANK_LABEL"] = "{0}";
			Push(store, "AppStrings", strings);
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			var bracket = new UserFlashTournamentDataMap();
			bracket.InitGameContextModel(store, "UserFlashTournamentData", CacheDataType.User);
			var rewards = new UserFlashTournamentRewardMap();
			rewards.InitGameContextModel(store, "UserFlashTournamentRewardData", CacheDataType.User);
			var flash = new FlashTournamentManager(bracket, rewards, null);
			// Clears managers earlier tests may have left, then registers a regular tournament
			// manager over empty maps alongside the flash one.
			TournamentManagerFactory.Reset();
			TournamentManagerFactory.SetManager(new TournamentManager(new TournamentRoomDataMap(), new UserTournamentRoomMap(), new UserTournamentRewardMap()));
			TournamentManagerFactory.SetManager(flash);
			try
			{
				// Keys are the first rank of each tier, and a tier ends one below the next key: 1
				// covers 1-3, 4 covers 4-10, and 11 starts a tier with an empty reward.
				var tiers = new TournamentRewardScheduleMessage();
				tiers.data[1] = Coins(500);
				tiers.data[4] = Coins(100);
				tiers.data[11] = new AppRewardMessage();
				// Both end times lie in the future, so the bracket is still running when the
				// dialog opens.
				Push(store, "UserFlashTournamentData", new UserFlashTournamentDataMessage
				{
					eventId = 2, bracketId = 3, bracketName = "Bronze", roomId = 9, tournamentGroupId = 9, minLevel = 5,
					endTime = TimeUtils.Now + 900, bracketEndTimes = new List<int> { (int)TimeUtils.Now + 300 }, bracketRewards = tiers,
				});

				// Rank 5 falls in the tier keyed 4, so that tier is the first page shown.
				FlashTournamentRankRewardsViewController.Present(new FlashTournamentRankRewardsViewController(5), ViewPresentation.Immediate);
				Engine.Run(2);
				var dialog = UnityEngine.Object.FindObjectOfType<FlashTournamentRankRewardsView>();
				Func<string> rank = () => dialog.transform.Find("Rank").GetComponent<FontController>().text;
				Assert.Equal("4th to 10th", rank());

				// Next from 4-10 gives 1-3, so the empty tier from 11 adds no page and two pages
				// cycle; two Previous presses go round once and land on 1-3 again.
				dialog.OnNextButtonPressed();
				Assert.Equal("1st to 3rd", rank());
				dialog.OnPreviousButtonPressed();
				dialog.OnPreviousButtonPressed();
				Assert.Equal("1st to 3rd", rank());

				// Bracket id 3 matches the bracketId pushed above.
				EventManager.Broadcast(new TournamentExpiredEvent(new TournamentId(null, 3)));
				Engine.Run(2);
				Assert.Null(UnityEngine.Object.FindObjectOfType<FlashTournamentRankRewardsView>());
				Assert.False(ViewPresentationManager.Instance.IsPresenting());
			}
			finally
			{
				bracket.Dispose();
				rewards.Dispose();
				wallet.Dispose();
				TournamentManagerFactory.Reset();
				Engine.Reset();
			}
		}
	}
}
