/*
 * Drives the quest popups. In a started app at the world map, a new quest with a mandatory intro
 * shows its new-goal dialog. In a setup built by hand, a completed quest without a mandatory intro
 * slides in a banner on the main canvas. A completed quest with one opens the completion dialog
 * instead, pays its currency reward, and sends its task's change event before its completion
 * event. PreInitialzeSetup runs before Initialize, and the finally block disposes what Initialize
 * returned, clears the completed list and empties the quests, all of which later tests share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.CrossPromo;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Quests
{
	public class QuestPopupTests
	{
		/// <summary>Hands each registered model the data under its key, as the game context does.</summary>

		/// <summary>
		/// From the start, once the event's notice is closed, the new quest with a mandatory intro
		/// shows its new-goal dialog; its button closes it and the quest is no longer new.
		/// </summary>
		[Fact]
		public void FromTheStartANewQuestWithAMandatoryIntroShowsItsNewGoalDialogWhichClosesOnItsButton()
		{
			// The app starts on the world map, where the words-of-the-week notice appears first
			// and must be closed before the quest intro can show.
			using (var app = new StartedApp("WorldMap"))
			{
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<Belsavel.Game.BingoEvents.WordsOfTheWeekView>() != null, 60));
				app.Press("WordsOfTheWeekDialog/MainButton", 5);
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<QuestIntroView>() != null, 60));
				QuestIntroView intro = UnityEngine.Object.FindObjectOfType<QuestIntroView>();
				Assert.Equal("Play your first card!", intro.transform.Find("GoalMessage").GetComponent<Text>().text);
				Assert.Equal("Play 1 card", intro.transform.Find("GoalInstructions").GetComponent<Text>().text);

				// The new-goal dialog's own close button is what hides the intro view and clears
				// the quest's IsNew flag.
				app.Press("AchievementNewGoalDialog/CloseButton", 10);
				Assert.False(intro.gameObject.activeInHierarchy);
				Assert.False(QuestManager.Instance.LoadQuestById(1).IsNew);
			}
		}

		[Fact]
		public void AQuestWithoutAMandatoryIntroAnnouncesItsCompletionInABanner()
		{
			// Without a started app, the test builds what the popups need by hand: a main
			// ViewManager to host them and the AssetManager prefab loaded from Resources.
			StartHelpers.StartControllers(1);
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
				// Five frames let the popup appear before the canvas is searched.
				Engine.Run(5);

				// Exactly one banner appears, showing the quest's title and its reward view's
				// text.
				QuestCompleteSliderView banner = Assert.Single(canvas.GetComponentsInChildren<QuestCompleteSliderView>());
				Assert.Equal("Play the sister game", banner.transform.Find("Name").GetComponent<Text>().text);
				Assert.Equal("50 coins", banner.transform.Find("Reward").GetComponent<Text>().text);
				// The quest is recorded as newly completed and is already marked as seen once the
				// banner shows.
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
			ChangeEventController events = StartHelpers.StartControllers(1);
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			// The reward's icon is its currency's thumbnail, which the player's wallet names.
			CurrencyManagerFactory.SetCurrencyManager(new CurrencyManager());
			var store = new GameContextStore();
			// AppStrings supplies the two label templates the completion dialog formats, each with
			// one {0} slot.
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

				// A mandatory intro sends the completion to the dialog instead, so no banner
				// appears.
				Assert.Empty(canvas.GetComponentsInChildren<QuestCompleteSliderView>());
				QuestCompleteView dialog = Assert.Single(canvas.GetComponentsInChildren<QuestCompleteView>());
				// The title fills "{0} done!" to give "Play the sister game done!", and the reward
				// view's "50 coins" fills "You get {0}".
				Assert.Equal(new[] { "Play the sister game done!", "You get 50 coins" }, new[] { "Info", "Rewards/Label" }.Select(path => dialog.transform.Find(path).GetComponent<Text>().text));
				Assert.True(dialog.transform.Find("Rewards").gameObject.activeSelf);
				Assert.True(Assert.Single(QuestUIManager.Instance.NewlyCompletedQuests).SeenComplete);
				// The completed quest has paid its reward and told the server (after its task's progress).
				Assert.Equal(50, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(1).Amount);
				// Only change events whose type name starts with "Quest" are compared, in the
				// order they were sent.
				Assert.Equal(new[] { "QuestTaskChangeEventMessage", "QuestCompleteChangeEventMessage" }, events.ChangeEvents.Select(e => e.GetType().Name).Where(n => n.StartsWith("Quest")));

				// Press is called on the dialog's Button directly, and three frames let the dialog
				// close.
				dialog.transform.Find("CloseButton").GetComponent<Button>().Press();
				Engine.Run(3);
				Assert.False(dialog.gameObject.activeSelf);
			}
			finally
			{
				popups.Dispose();
				QuestUIManager.Instance.ClearCompletedQuests();
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
				// An empty strings message replaces the templates, so later tests do not format
				// with them.
				store.Send("AppStrings", new AppStringsMessage());
			}
		}
	}
}
