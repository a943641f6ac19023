using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Host
{
	/// <summary>
	/// One run of the game from its main scene: the scene built, then frames until the app quits, a
	/// frame count is reached or the app's Animator has entered the state asked for (and, when asked,
	/// the server has acknowledged a change-event batch). It says each step of the start as it sees
	/// it happen (the app's own events and log; the server stand-in says the rest).
	/// </summary>
	public sealed class StartRun : IDisposable
	{
		readonly Action<string> _output;
		readonly List<string> _states = new List<string>();
		readonly Stopwatch _clock = new Stopwatch();
		string _state;
		bool _modelsLoaded;
		int _changeEventBatches;

		public StartRun(Action<string> output)
		{
			_output = output;
			LoginController.OnLoginSuccess += HandleLoginSuccess;
			LoginController.OnLoginError += HandleLoginError;
			GameContextController.OnGameContextUpdatedFromServer += HandleGameContext;
			StormAPI.OnAPIRequestSuccess += HandleRequestSuccess;
			Application.logMessageReceived += HandleLog;
		}

		/// <summary>The states asked for that the app entered.</summary>
		public string[] States
		{
			get { return _states.ToArray(); }
		}

		public int Frames { get; private set; }

		/// <summary>The change-event batches the server acknowledged.</summary>
		public int ChangeEventBatches
		{
			get { return _changeEventBatches; }
		}

		/// <summary>Builds the main scene and runs frames; true when the state asked for was reached.</summary>
		public bool Run(Settings settings)
		{
			NotificationsPlugin.AndroidNotifications.token = settings.deviceToken;
			MainScene.Build();
			Say("protobuf type model installed: " + (ProtobufMessage.Model != null ? ProtobufMessage.Model.GetType().Name : "none"));
			_clock.Start();
			while (Frames < settings.maxFrames && !EngineLoop.QuitRequested)
			{
				RunFrames(settings, 1);
				WatchModels();
				WatchAppState(settings.untilState);
				if (!string.IsNullOrEmpty(settings.untilState) && _state == settings.untilState
					&& (!settings.untilChangeEventBatch || _changeEventBatches > 0))
					return true;
			}
			Say(EngineLoop.QuitRequested ? "the app quit" : "stopped after " + Frames + " frames");
			return false;
		}

		/// <summary>Runs frames at the settings' frame rate (on the wall clock when it keeps real time).</summary>
		public void RunFrames(Settings settings, int count)
		{
			float deltaTime = 1f / settings.frameRate;
			for (int i = 0; i < count && !EngineLoop.QuitRequested; i++)
			{
				if (settings.realTime)
				{
					int wait = (int)(Frames * deltaTime * 1000 - _clock.ElapsedMilliseconds);
					if (wait > 0)
						Thread.Sleep(wait);
				}
				EngineLoop.RunFrame(deltaTime);
				Frames++;
			}
		}

		/// <summary>
		/// After the run: frames go on, with the user's commands (<see cref="UserInput"/>) read from the
		/// input between them, until the user quits, the input ends or the app quits.
		/// </summary>
		public void TakeInput(Settings settings, TextReader input)
		{
			var lines = new BlockingCollection<string>();
			var reader = new Thread(() =>
			{
				string line;
				while ((line = input.ReadLine()) != null)
					lines.Add(line);
				lines.CompleteAdding();
			}) { IsBackground = true };
			reader.Start();
			var user = new UserInput(_output);
			while (!EngineLoop.QuitRequested)
			{
				string line;
				if (user.Wait > 0)
					user.Wait--;
				else if (lines.TryTake(out line))
				{
					if (!user.Execute(line))
						return;
				}
				else if (lines.IsCompleted)
					return;
				RunFrames(settings, 1);
			}
		}

		/// <summary>Notes once the game's models have registered with the game-context store.</summary>
		void WatchModels()
		{
			GameObject sharedInit = GameObject.Find(MainScene.SharedInitName);
			GameContextController store = sharedInit != null ? sharedInit.GetComponent<GameContextController>() : null;
			if (_modelsLoaded || store == null || store.ModelKeys.Count == 0)
				return;
			_modelsLoaded = true;
			Say("models loaded: " + store.ModelKeys.Count + " game-context keys");
		}

		/// <summary>Notes when the app's Animator enters the state asked for.</summary>
		void WatchAppState(string stateName)
		{
			GameObject app = GameObject.Find(MainScene.AppName);
			Animator animator = app != null ? app.GetComponent<Animator>() : null;
			if (animator == null || animator.runtimeAnimatorController == null || string.IsNullOrEmpty(stateName))
				return;
			if (animator.GetCurrentAnimatorStateInfo(0).IsName(stateName) && _state != stateName)
			{
				_state = stateName;
				_states.Add(stateName);
				Say("app state: " + stateName);
			}
		}

		/// <summary>The loader runs before anything logs in; its models are noted at the first line the app logs after it.</summary>
		void HandleLog(string condition, string stackTrace, LogType type)
		{
			WatchModels();
		}

		void HandleLoginSuccess(IAPIRequest request, ResponseMessage response)
		{
			Say("logged in");
		}

		void HandleLoginError(IAPIRequest request, ResponseMessage response)
		{
			Say("login failed: " + (response.ErrorMessage != null ? response.ErrorMessage.message : ""));
		}

		void HandleGameContext(Dictionary<string, object> updated)
		{
			var keys = new List<string>(updated.Keys);
			keys.Remove(GameContextController.kChangeEventVersionKey);
			if (keys.Count > 0)
				Say("game context received: " + string.Join(", ", keys.ToArray()));
		}

		void HandleRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			if (request.RequestMessage != null && request.RequestMessage.changeEvents != null && request.RequestMessage.changeEvents.Length > 0)
			{
				_changeEventBatches++;
				Say("change-event batch of " + request.RequestMessage.changeEvents.Length + " acknowledged (" + request.RequestMessage.method + ")");
			}
		}

		void Say(string line)
		{
			_output("[host] " + line);
		}

		public void Dispose()
		{
			LoginController.OnLoginSuccess -= HandleLoginSuccess;
			LoginController.OnLoginError -= HandleLoginError;
			GameContextController.OnGameContextUpdatedFromServer -= HandleGameContext;
			StormAPI.OnAPIRequestSuccess -= HandleRequestSuccess;
			Application.logMessageReceived -= HandleLog;
		}
	}
}
