using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Tutorials;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class FTUEOfferTests
	{
		/// <summary>An action that stays on until the test is done.</summary>
		class WaitingAction : TutorialAction
		{
			public bool started;
			public override void OnActionStarted() { started = true; }
			public override void OnActionEnded() { }
			public override bool IsExitConditionMet() { return false; }
		}

		[Fact]
		public void EnteringTheLobbyOffersTheFirstPlayTutorialAndYesPlaysIt()
		{
			Engine.Reset();
			ProtobufInit.Initialize();
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			var store = new GameObject("store").AddComponent<GameContextController>();
			Belsavel.Quests.QuestManager.Instance.Initialize();
			// The app's loader sets the app's reward factory, which outlives the test.
			Belsavel.Rewards.IRewardFactory rewards = Belsavel.Rewards.RewardFactoryManager.GetFactory();
			var loader = new AppGameContextModelLoader();
			loader.LoadModels(store);
			store.Init();
			var constants = new AppConstantsMessage();
			constants.ftueTutorialId = 3;
			constants.defaultWorldId = 1;
			constants.sharedConstants = new Belsavel.Core.AppConstants.SharedConstantsMessage();
			var context = new GameContextMessage();
			var player = new UserInfoMessage { level = 1, settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() } };
			var worlds = new WorldListMessage();
			worlds.values = new[] { new WorldMessage { worldId = 1, minLevel = 1, isEnabled = true } };
			var rooms = new RoomListMessage();
			rooms.values = new[] { new RoomMessage { roomId = 101, worldId = 1, minLevel = 1 } };
			context.keys = new[] { "AppConstants", "UserInfo", "WorldList", "RoomList" };
			context.values = new[]
			{
				new SelfDescribingProtobufMessage(constants),
				new SelfDescribingProtobufMessage(new AppUserInfoMessage { baseUserInfoMessage = player }),
				new SelfDescribingProtobufMessage(worlds),
				new SelfDescribingProtobufMessage(rooms)
			};
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
			var action = new WaitingAction();
			var ftue = new Tutorial(3);
			ftue.AddStep(new TutorialStep(1, 0f, false));
			ftue.AddAction(action);
			TutorialManager.Instance.AddTutorial(ftue);
			var app = new GameObject("App");
			app.SetActive(false);
			app.AddComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("AppStateMachine");
			app.AddComponent<ApplicationController>();
			try
			{
				app.SetActive(true);
				Engine.Run(20);

				MessageView offer = Assert.Single(canvas.GetComponentsInChildren<MessageView>());
				Assert.Equal("MessageTwoActionsDialog", offer.name.Replace("(Clone)", ""));
				offer.OnFirstButtonPressed();
				Engine.Run(3);

				Assert.True(TutorialManager.Instance.IsUserInTutorial());
				Assert.True(action.started);
			}
			finally
			{
				TutorialManager.Instance.CancelCurrentTutorial();
				ApplicationController.Instance.LobbyController.Dispose();
				Engine.Reset();
				loader.CleanUpModels();
				Belsavel.Rewards.RewardFactoryManager.SetFactory(rewards);
			}
		}
	}
}
