using System;
using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Rewards;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Tournament
{
	public class FlashTournamentRewardStateTests
	{
		const int kCoins = 3;

		/// <summary>
		/// The app state that shows flash tournament rewards presents the collect dialog of the
		/// rewarded bracket, with its rank and description, animated as the winning team's.
		/// </summary>
		[Fact]
		public void EnteringTheRewardStatePresentsTheCollectDialogOfEachWonBracket()
		{
			ChangeEventController events = StartHelpers.StartControllers(1);
			GameContextController store = events.gameContext;
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			var bracket = new UserFlashTournamentDataMap();
			bracket.InitGameContextModel(store, "UserFlashTournamentData", CacheDataType.User);
			var rewards = new UserFlashTournamentRewardMap();
			rewards.InitGameContextModel(store, "UserFlashTournamentRewardData", CacheDataType.User);
			ICurrencyManager currencies = CurrencyManagerFactory.GetCurrencyManager();
			var flashManager = (FlashTournamentManager)FlashTournamentManagerFactory.GetManager();
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			try
			{
				var context = new GameContextMessage();
				context.keys = new[] { "UserFlashTournamentRewardData" };
				context.values = new[] { new SelfDescribingProtobufMessage(new UserFlashTournamentRewardListMessage { values = new List<UserFlashTournamentRewardMessage>
				{
					new UserFlashTournamentRewardMessage { bracketId = 4, rank = 2, winningTeam = true, description = "Well played",
						teamRewards = new AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, 10) },
						individualRewards = new AppRewardMessage { currencyReward = new GameCurrencyAmountGroupMessage(kCoins, 5) } },
				} }) };
				store.UpdateFromServer(ProtobufMessage.Serialize(context));
				FlashTournamentManagerFactory.SetManager(new FlashTournamentManager(bracket, rewards, null));
				var app = new GameObject("App");
				app.SetActive(false);
				var appGraph = new RuntimeAnimatorController();
				appGraph.AddState("ShowFlashTournamentReward", 1f, 0, new ShowFlashTournamentRewardStateMachineBehaviour());
				app.AddComponent<Animator>().runtimeAnimatorController = appGraph;
				app.SetActive(true);

				Engine.Run(3);

				FlashTournamentRewardView view = Assert.Single(UnityEngine.Object.FindObjectsOfType<FlashTournamentRewardView>());
				Func<string, string> text = path => view.transform.Find(path).GetComponent<Text>().text;
				Assert.Equal(new[] { "2nd", "Well played" }, new[] { text("Rank"), text("Description") });
				Func<string, string> prize = path => view.transform.Find(path + "/Prize/Amount").GetComponent<FontController>().text;
				Assert.Equal(new[] { "10", "5" }, new[] { prize("TeamRewards"), prize("WinRewards") });
				Assert.True(view.GetComponent<Animator>().GetBool("IsWinningTeam"));
			}
			finally
			{
				bracket.Dispose();
				rewards.Dispose();
				wallet.Dispose();
				CurrencyManagerFactory.SetCurrencyManager(currencies);
				FlashTournamentManagerFactory.SetManager(flashManager);
				Engine.Reset();
			}
		}
	}
}
