using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Rewards;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Tests.Game
{
	/// <summary>
	/// The app as the post-login scene joins it (main canvas, App with the app's state graph and
	/// ApplicationController), with the store and change-event controller of Shared Init, on the app's models, for a level-1 player in world 1 (one room unless given); Stop
	/// leaves the lobby and puts back what the app's loader changed.
	/// </summary>
	class LobbyApp
	{
		public ViewManager canvas;
		AppGameContextModelLoader _loader;
		IRewardFactory _rewards;

		public LobbyApp(AppConstantsMessage constants, AppUserInfoMessage player, params RoomMessage[] roomsInWorld)
		{
			Engine.Reset();
			ProtobufInit.Initialize();
			canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
			var sharedInit = new GameObject("Shared Init");
			sharedInit.SetActive(false);
			var store = sharedInit.AddComponent<GameContextController>();
			sharedInit.AddComponent<StormAPI>().Init();
			sharedInit.AddComponent<ChangeEventController>().gameContext = store;
			sharedInit.SetActive(true);
			Belsavel.Quests.QuestManager.Instance.Initialize();
			// The app's loader sets the app's reward factory, which would outlive the test.
			_rewards = RewardFactoryManager.GetFactory();
			_loader = new AppGameContextModelLoader();
			_loader.LoadModels(store);
			store.Init();
			constants.defaultWorldId = 1;
			constants.sharedConstants = new Belsavel.Core.AppConstants.SharedConstantsMessage();
			player.baseUserInfoMessage.level = 1;
			player.baseUserInfoMessage.settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() };
			var worlds = new WorldListMessage();
			worlds.values = new[] { new WorldMessage { worldId = 1, minLevel = 1, isEnabled = true } };
			var rooms = new RoomListMessage();
			rooms.values = roomsInWorld.Length > 0 ? roomsInWorld : new[] { new RoomMessage { roomId = 101, worldId = 1, minLevel = 1 } };
			var context = new GameContextMessage();
			context.keys = new[] { "AppConstants", "UserInfo", "WorldList", "RoomList" };
			context.values = new[]
			{
				new SelfDescribingProtobufMessage(constants),
				new SelfDescribingProtobufMessage(player),
				new SelfDescribingProtobufMessage(worlds),
				new SelfDescribingProtobufMessage(rooms)
			};
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		/// <summary>Wakes the app, which decides on the lobby, covers the screen and enters it.</summary>
		public void Start()
		{
			var app = new GameObject("App");
			app.SetActive(false);
			app.AddComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("AppStateMachine");
			app.AddComponent<ApplicationController>();
			app.SetActive(true);
			Engine.Run(20);
		}

		public void Stop()
		{
			if (ApplicationController.Instance != null && ApplicationController.Instance.LobbyController != null)
				ApplicationController.Instance.LobbyController.Dispose();
			Engine.Reset();
			_loader.CleanUpModels();
			// The loader's clean-up leaves the event pieces won in the session, which a later round's results would wait on.
			Belsavel.Game.BingoEvents.BingoEventRecentRewardsRegistry.ClearRecentlyRewardedPayouts();
			RewardFactoryManager.SetFactory(_rewards);
			// Change events queued in the lobby were cached for the next session.
			System.IO.File.Delete(System.IO.Path.Combine(Application.persistentDataPath, "changeEvents.pb"));
		}
	}
}
