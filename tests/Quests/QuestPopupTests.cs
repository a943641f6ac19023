using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.CrossPromo;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Quests
{
	public class QuestPopupTests
	{
		/// <summary>Hands each registered model the data under its key, as the game context does.</summary>

		[Fact]
		public void ANewCrossPromoQuestWithAMandatoryIntroShowsItsNewGoalDialogAndIsThenNoLongerNew()
		{
			Engine.Reset();
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			var store = new GameContextStore();
			GameContextModel<ISharedConstants, SharedConstants>.Instance.InitGameContextModel(store, "SharedConstants", CacheDataType.System);
			var constants = new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { cashCurrencyId = 1, favorCurrencyId = 2 } };
			store.Send("SharedConstants", constants);
			// The popups read the app's constants (the intro cut-off) as they start.
			GameContextModel<AppConstantsMessage, AppConstants>.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Send("AppConstants", constants);
			QuestManager manager = QuestManager.Instance;
			IDisposable popups = QuestUIManager.Instance.Initialize();
			// A cross-promo quest's intro waits for the visible quests to be reset.
			manager.ResetQuests(new[]
			{
				new QuestMessage
				{
					id = 1,
					icon = "goal.png",
					introView = new IntroViewMessage { text = "Try the sister game", mandatory = true },
					tasks = new[] { new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoXPromo.GetIntValue(), target = 1, text = "Play one round there" } }
				}
			}, AppQuestTaskFactory.CreateTask);
			try
			{
				Engine.Run(5);

				QuestIntroView intro = Assert.Single(canvas.GetComponentsInChildren<QuestIntroView>());
				Assert.Equal("Try the sister game", intro.transform.Find("GoalMessage").GetComponent<Text>().text);
				Assert.Equal("Play one round there", intro.transform.Find("GoalInstructions").GetComponent<Text>().text);
				Assert.False(manager.LoadQuestById(1).IsNew);
			}
			finally
			{
				popups.Dispose();
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			}
		}

		[Fact]
		public void AQuestWithoutAMandatoryIntroAnnouncesItsCompletionInABanner()
		{
			Engine.Reset();
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			QuestManager manager = QuestManager.Instance;
			manager.ResetQuests(new[]
			{
				new QuestMessage
				{
					id = 1,
					title = "Play the sister game",
					icon = "quest_icon.png",
					rewardView = new RewardViewMessage { text = "50 coins" },
					tasks = new[] { new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoXPromo.GetIntValue(), target = 1 } }
				}
			}, AppQuestTaskFactory.CreateTask);
			QuestUIManager.Instance.PreInitialzeSetup();
			IDisposable popups = QuestUIManager.Instance.Initialize();
			try
			{
				Belsavel.Game.EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());
				Engine.Run(5);

				QuestCompleteSliderView banner = Assert.Single(canvas.GetComponentsInChildren<QuestCompleteSliderView>());
				Assert.Equal("Play the sister game", banner.transform.Find("Name").GetComponent<Text>().text);
				Assert.Equal("50 coins", banner.transform.Find("Reward").GetComponent<Text>().text);
				IQuest seen = Assert.Single(QuestUIManager.Instance.NewlyCompletedQuests);
				Assert.Equal(1, seen.Id);
				Assert.True(seen.SeenComplete);
			}
			finally
			{
				popups.Dispose();
				QuestUIManager.Instance.ClearCompletedQuests();
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			}
		}

		[Fact]
		public void AQuestWithAMandatoryIntroAnnouncesItsCompletionInTheCompletionDialogWhichMarksItSeen()
		{
			Engine.Reset();
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			// The reward's icon is its currency's thumbnail, which the player's wallet names.
			CurrencyManagerFactory.SetCurrencyManager(new CurrencyManager());
			var store = new GameContextStore();
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(store, "AppStrings", CacheDataType.System);
			var strings = new AppStringsMessage();
			strings.data = new Dictionary<string, string> { { "ACHIEVEMENTS_COMPLETE_DIALOG:INFO:LABEL", "{0} done!" }, { "ACHIEVEMENTS_COMPLETE_DIALOG:REWARD:LABEL", "You get {0}" } };
			store.Send("AppStrings", strings);
			QuestManager manager = QuestManager.Instance;
			manager.ResetQuests(new[]
			{
				new QuestMessage
				{
					id = 1,
					title = "Play the sister game",
					icon = "quest_icon.png",
					introView = new IntroViewMessage { text = "Try the sister game", mandatory = true },
					currencyReward = new GameCurrencyAmountGroupMessage(1, 50),
					rewardView = new RewardViewMessage { text = "50 coins" },
					tasks = new[] { new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoXPromo.GetIntValue(), target = 1 } }
				}
			}, AppQuestTaskFactory.CreateTask);
			QuestUIManager.Instance.PreInitialzeSetup();
			IDisposable popups = QuestUIManager.Instance.Initialize();
			try
			{
				Belsavel.Game.EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());
				Engine.Run(5);

				Assert.Empty(canvas.GetComponentsInChildren<QuestCompleteSliderView>());
				QuestCompleteView dialog = Assert.Single(canvas.GetComponentsInChildren<QuestCompleteView>());
				Assert.Equal(new[] { "Play the sister game done!", "You get 50 coins" }, new[] { "Info", "Rewards/Label" }.Select(path => dialog.transform.Find(path).GetComponent<Text>().text));
				Assert.True(dialog.transform.Find("Rewards").gameObject.activeSelf);
				Assert.True(Assert.Single(QuestUIManager.Instance.NewlyCompletedQuests).SeenComplete);

				dialog.OnCloseButtonClicked();
				Engine.Run(3);
				Assert.False(dialog.gameObject.activeSelf);
			}
			finally
			{
				popups.Dispose();
				QuestUIManager.Instance.ClearCompletedQuests();
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
				store.Send("AppStrings", new AppStringsMessage());
			}
		}
	}
}
