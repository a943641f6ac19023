using System;
using System.Reflection;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using UnityEngine;

namespace Belsavel.Host
{
	/// <summary>
	/// The game's main scene as the scene file holds it: the Shared Init object (ProtobufInit, the
	/// server client, the game-context store, the change-event controller and SharedInit itself)
	/// and the App object (the app's Animator and its controller), with their serialized settings.
	/// Like the engine, it wires every object while the scene is inactive and then wakes them all;
	/// a script the build lacks is left out with the engine's warning.
	/// </summary>
	public static class MainScene
	{
		public const string SharedInitName = "SharedInit";
		public const string AppName = "App";
		/// <summary>The app's state graph in the Resources folder.</summary>
		public const string AppStateGraph = "AppStateMachine";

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
				"postLoginScene", "",
				"destroyOnPreLogin", new GameObject[0],
				"destroyOnPostLogin", new GameObject[0],
				"skipLoadingFromCache", false);

			var app = new GameObject(AppName);
			app.SetActive(false);
			Animator animator = app.AddComponent<Animator>();
			animator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(AppStateGraph);
			if (animator.runtimeAnimatorController == null)
				Debug.LogWarning("The App Animator has no state graph: Resources/" + AppStateGraph + ".controller is missing");
			Script(app, "Belsavel.Game.ApplicationController");

			// Loaded, the scene's objects wake together.
			sharedInit.SetActive(true);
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
