using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.CrossPromo;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Quests
{
	public class AchievementsListTests
	{
		static QuestMessage CrossPromoQuest(int id, int parentId, string title)
		{
			return new QuestMessage
			{
				id = id,
				parentId = parentId,
				title = title,
				tasks = new[] { new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoXPromo.GetIntValue(), target = 1 } }
			};
		}

		[Fact]
		public void TheAchievementsListHoldsTheVisibleQuestsAndClosesWhenOneCompletes()
		{
			StartHelpers.StartControllers(1);
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			// The pre-login init reads the shipped asset manifests, which the rows load by.
			AssetManager.Instance.InitializeBeforeLogin();
			QuestManager manager = QuestManager.Instance;
			manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			// The UI manager outlives an earlier test's app, with the quests that app completed: they would show as rows.
			QuestUIManager.Instance.ClearCompletedQuests();
			manager.ResetQuests(new[] { CrossPromoQuest(1, 0, "Play the sister game"), CrossPromoQuest(2, 1, "Play it again") }, AppQuestTaskFactory.CreateTask);
			try
			{
				QuestViewController.Present(new QuestViewController(), ViewPresentation.Immediate);
				Engine.Run(10);

				QuestView dialog = Assert.Single(canvas.GetComponentsInChildren<QuestView>());
				// The list holds the one visible quest (its row waits on the stand-in's layout).
				Assert.Equal(1, dialog.transform.Find("Collection/Elements").childCount);

				EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());
				Engine.Run(2);

				Assert.False(dialog.gameObject.activeInHierarchy);
				Assert.False(ViewPresentationManager.Instance.IsPresenting());
			}
			finally
			{
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			}
		}
	}
}
