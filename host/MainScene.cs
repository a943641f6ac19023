using System;
using System.IO;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.PerformanceTracking;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Host
{
	/// <summary>
	/// The game's main scene as the scene file holds it: the Shared Init object (ProtobufInit, the
	/// server client, the game-context store, the change-event controller and SharedInit itself),
	/// with their serialized settings; the main canvas, whose view manager shows the app's views
	/// from the login on (a dialog the login's game context queues); and the managers the code finds
	/// in the scene (local notifications with the app's collector and its lapse reminders, the debug
	/// settings, the asset-bundle cache cleaner). SharedInit advances to the game by loading the
	/// post-login scene, which holds the App object (the app's Animator and its controller), the
	/// bingo room beneath it, the room's card prefabs, the game's cameras with their switcher and the
	/// performance tracker (it reads the server's constants as it wakes). Like the engine, it wires
	/// every object of a scene while it is inactive and then wakes them all; a script the build
	/// lacks is left out with the engine's warning.
	/// </summary>
	public static class MainScene
	{
		public const string SharedInitName = "SharedInit";
		public const string AppName = "App";
		public const string MainCanvasName = "MainCanvas";
		/// <summary>The scene SharedInit loads once it advances to the game.</summary>
		public const string PostLoginScene = "Game";
		/// <summary>The app's state graph in the Resources folder.</summary>
		public const string AppStateGraph = "AppStateMachine";
		/// <summary>The bingo room's state graph in the Resources folder.</summary>
		public const string RoomStateGraph = "BingoRoomStateMachine";

		public static void Build()
		{
			var sharedInit = new GameObject(SharedInitName);
			sharedInit.SetActive(false);
			sharedInit.AddComponent<ProtobufInit>();
			sharedInit.AddComponent<StormAPI>();
			GameContextController store = sharedInit.AddComponent<GameContextController>();
			ChangeEventController changeEvents = sharedInit.AddComponent<ChangeEventController>();
			changeEvents.gameContext = store;
			changeEvents.changeEventTimerInterval = 20f;
			changeEvents.changeEventTimerIntervalWindowWidth = 8f;
			Script(sharedInit, "Belsavel.Core.Initialization.SharedInit",
				"postLoginScene", PostLoginScene,
				"destroyOnPreLogin", new GameObject[0],
				"destroyOnPostLogin", new GameObject[0],
				"skipLoadingFromCache", false);
			var canvas = new GameObject(MainCanvasName);
			canvas.SetActive(false);
			canvas.AddComponent<ViewManager>().isMainViewManager = true;

			var notifications = new GameObject("LocalNotificationManager");
			notifications.SetActive(false);
			notifications.AddComponent<LocalNotificationManager>().notificationCollector = new TypeReferences.ClassTypeReference(typeof(AppLocalNotificationCollector));
			notifications.AddComponent<AppLapseNotificationDataSource>();
			var managers = new[] { notifications, Manager<DebugSettings>(), Manager<CleanClientAssetBundleCache>() };
			EngineLoop.SceneBuilder = name =>
			{
				if (name == PostLoginScene)
					BuildApp();
			};

			// Loaded, the scene's objects wake together.
			sharedInit.SetActive(true);
			canvas.SetActive(true);
			foreach (GameObject manager in managers)
				manager.SetActive(true);
		}

		/// <summary>An inactive object of the scene named after the one script it carries.</summary>
		static GameObject Manager<T>() where T : Component
		{
			var go = new GameObject(typeof(T).Name);
			go.SetActive(false);
			go.AddComponent<T>();
			return go;
		}

		/// <summary>The card prefabs the bingo room's factories make cards and their overlays from, as the scene assigns them.</summary>
		public static void AssignCardPrefabs()
		{
			BingoCardFactory.TileSlotPrefab = Resources.Load<GameObject>(BingoCardFactory.kPrefabName);
			BingoCardFactory.TileSlotPrefabPathfinding = Resources.Load<GameObject>(BingoCardFactory.kPrefabNamePathfinding);
			BingoCardOverlayFactory.OverlayBingoedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kBingoedPrefabName);
			BingoCardOverlayFactory.OverlayLockedPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kLockedPrefabName);
			BingoCardOverlayFactory.OverlayAutoDaubPrefab = Resources.Load<GameObject>(BingoCardOverlayFactory.kAutoDaubPrefabName);
		}

		/// <summary>The post-login scene: the App object, with the bingo room and its card prefabs, the cameras and the performance tracker.</summary>
		static void BuildApp()
		{
			AssignCardPrefabs();

			var app = new GameObject(AppName);
			app.SetActive(false);
			Animator animator = app.AddComponent<Animator>();
			try
			{
				animator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(AppStateGraph);
				if (animator.runtimeAnimatorController == null)
					Debug.LogWarning("The App Animator has no state graph: Resources/" + AppStateGraph + ".controller is missing");
			}
			catch (InvalidDataException e)
			{
				// A state behaviour the build lacks (a missing script): the graph is left out.
				Debug.LogWarning("The App Animator's state graph is left out: " + e.Message);
			}
			// The bingo room hangs beneath the App object, with its own Animator and state graph.
			var room = new GameObject("BingoRoom");
			room.transform.SetParent(app.transform);
			room.AddComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(RoomStateGraph);
			Script(room, "Belsavel.Game.Bingo.BingoRoomController");
			Script(app, "Belsavel.Game.ApplicationController");

			// The game's cameras (the world map and rooms share the bingo one) and the switcher that
			// the world map and lobby states switch between by name; the lobby's starts inactive.
			var cameras = new GameObject(typeof(CameraSwitcher).Name);
			cameras.SetActive(false);
			Camera bingoCamera = new GameObject("BingoGameCamera").AddComponent<Camera>();
			Camera lobbyCamera = new GameObject("LobbyGameCamera").AddComponent<Camera>();
			lobbyCamera.gameObject.SetActive(false);
			Script(cameras, typeof(CameraSwitcher).FullName, "_cameraList", new[] { bingoCamera, lobbyCamera });
			cameras.SetActive(true);

			// The performance tracker, tracking from its wake (the server's constants switch it at
			// their next update); it switches its own object on and off with tracking.
			var tracker = new GameObject(typeof(PerformanceTracker).Name);
			tracker.SetActive(false);
			Script(tracker, typeof(PerformanceTracker).FullName, "_enableTrackingOnAwake", true);
			tracker.SetActive(true);
			app.SetActive(true);
		}

		/// <summary>Adds the script of that name with its serialized fields (name, value pairs).</summary>
		static Component Script(GameObject go, string typeName, params object[] fields)
		{
			Type type = typeof(ProtobufInit).Assembly.GetType(typeName);
			if (type == null)
			{
				Debug.LogWarning("The referenced script (" + typeName + ") on " + go.name + " is missing!");
				return null;
			}
			Component component = go.AddComponent(type);
			for (int i = 0; i + 1 < fields.Length; i += 2)
				type.GetField((string)fields[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, fields[i + 1]);
			return component;
		}
	}
}
