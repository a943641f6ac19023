using System;
using Belsavel.Core.GameContext;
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
		[Fact]
		public void AQuestWithoutAMandatoryIntroAnnouncesItsCompletionInABanner()
		{
			// The event hub outlives the scene: the quests of an earlier test stop listening first.
			QuestManager.Instance.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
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
	}
}
