/*
 * Checks that quest completions are shown only while an ApplicationController exists. With it,
 * completing a one-task quest through its event shows one completion slider and records the quest.
 * After it is destroyed, a second quest still completes but is not added to the newly completed
 * list. The finally block resets the quest singletons so no quest reaches later tests.
 */
using System;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.CrossPromo;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class AppQuestPopupsTests
	{
		[Fact]
		public void TheAppShowsQuestCompletionsWhileItRunsAndStopsWhenItGoes()
		{
			StartHelpers.StartControllers(1);
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			QuestManager manager = QuestManager.Instance;
			// Each quest has one cross-promo task with a target of 1, so a single
			// BingoCrossPromoGamePlayedEvent completes it.
			Func<int, QuestMessage> quest = id => new QuestMessage
			{
				id = id,
				title = "Play the sister game",
				icon = "quest_icon.png",
				rewardView = new RewardViewMessage { text = "50 coins" },
				tasks = new[] { new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoXPromo.GetIntValue(), target = 1 } }
			};
			manager.ResetQuests(new[] { quest(1) }, AppQuestTaskFactory.CreateTask);
			var app = new GameObject("App");
			app.AddComponent<ApplicationController>();
			try
			{
				// One frame lets the ApplicationController start before the event is broadcast.
				Engine.Run(1);
				Belsavel.Game.EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());
				Engine.Run(5);

				Assert.Single(canvas.GetComponentsInChildren<QuestCompleteSliderView>());
				Assert.Equal(1, Assert.Single(QuestUIManager.Instance.NewlyCompletedQuests).Id);

				UnityEngine.Object.Destroy(app);
				Engine.Run(1);
				manager.ResetQuests(new[] { quest(2) }, AppQuestTaskFactory.CreateTask);
				Belsavel.Game.EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());
				Engine.Run(5);

				Assert.True(manager.LoadQuestById(2).IsComplete);
				Assert.Equal(1, Assert.Single(QuestUIManager.Instance.NewlyCompletedQuests).Id);
			}
			finally
			{
				Engine.Reset();
				QuestUIManager.Instance.ClearCompletedQuests();
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			}
		}
	}
}
