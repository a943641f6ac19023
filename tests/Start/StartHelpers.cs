using System.IO;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Tests.Start
{
	/// <summary>The objects of the Shared Init prefab the tests need, joined as the prefab joins them.</summary>
	static class StartHelpers
	{
		/// <summary>
		/// A fresh scene with the store, StormAPI and the change-event controller under one object;
		/// a server version above 0 reaches the controller as the store's first update.
		/// </summary>
		public static ChangeEventController StartControllers(uint serverVersion)
		{
			Engine.Reset();
			ProtobufInit.Initialize();
			var root = new GameObject("Shared Init");
			root.SetActive(false);
			GameContextController store = root.AddComponent<GameContextController>();
			root.AddComponent<StormAPI>().Init();
			ChangeEventController controller = root.AddComponent<ChangeEventController>();
			controller.gameContext = store;
			root.SetActive(true);
			store.Init();
			if (serverVersion > 0)
				store.UpdateFromServer(Context(serverVersion));
			return controller;
		}

		/// <summary>
		/// What a fresh install has on disk: no saved game context, no cached change events and no
		/// player prefs (another test's leftovers would be loaded at start as the player's own).
		/// </summary>
		public static void CleanInstall()
		{
			PlayerPrefs.DeleteAll();
			string folder = Application.persistentDataPath;
			if (!Directory.Exists(folder))
				return;
			foreach (string file in Directory.GetFiles(folder, "*.pb"))
				File.Delete(file);
		}

		public static byte[] Context(uint changeEventVersion)
		{
			ProtobufInit.Initialize();
			var context = new GameContextMessage();
			context.ChangeEventVersion = changeEventVersion;
			context.keys = new string[0];
			context.values = new SelfDescribingProtobufMessage[0];
			return ProtobufMessage.Serialize(context);
		}
	}
}
