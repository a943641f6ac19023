using System;
using System.Collections.Generic;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.Host;
using Belsavel.Stubs.Server;
using Xunit;

namespace Belsavel.Tests.Start
{
	/// <summary>
	/// The program as a user starts it, in-process: a clean install, the server stand-in on the
	/// project's seed, the host's start run to the state asked for; then the user's presses
	/// (<see cref="UserInput"/>) with frames in real time between them.
	/// </summary>
	sealed class StartedApp : IDisposable
	{
		public readonly List<string> Lines = new List<string>();
		public readonly GameServer Server;
		public readonly StartRun Run;
		readonly Settings _settings;
		readonly UserInput _user;
		readonly string _domain = AppConfig.Instance.Domain;

		public StartedApp(string untilState = "Lobby", bool untilChangeEventBatch = false)
		{
			Engine.Reset();
			StartHelpers.CleanInstall();
			_settings = new Settings { realTime = true, maxFrames = 3000, untilState = untilState, untilChangeEventBatch = untilChangeEventBatch };
			Server = new GameServer(_settings.SeedPath);
			Server.Output = Lines.Add;
			Run = new StartRun(Lines.Add);
			_user = new UserInput(Lines.Add);
			AppConfig.Instance.Domain = "127.0.0.1:" + Server.Start(0);
			Assert.True(Run.Run(_settings), string.Join("\n", Lines));
		}

		/// <summary>Taps the live Button or Toggle whose path ends with the path, then lets the frames pass.</summary>
		public void Press(string path, int frames = 2)
		{
			Assert.True(TryPress(path, frames), "nothing to press at " + path + "\n" + string.Join("\n", _user.Screen()));
		}

		/// <summary>As a user tries a tap: false when no such button is there to press (none, hidden or not interactable).</summary>
		public bool TryPress(string path, int frames = 2)
		{
			bool pressed = _user.Press(path);
			Frames(frames);
			return pressed;
		}

		public void Frames(int count)
		{
			Run.RunFrames(_settings, count);
		}

		/// <summary>Runs frames until the condition holds (false when it did not within the frames).</summary>
		public bool FramesUntil(Func<bool> condition, int maxFrames = 300)
		{
			for (int i = 0; i < maxFrames && !condition(); i++)
				Frames(1);
			return condition();
		}

		public void Dispose()
		{
			// The lobby's controllers listen to static events until the lobby is left.
			if (ApplicationController.Instance != null && ApplicationController.Instance.LobbyController != null)
				ApplicationController.Instance.LobbyController.Dispose();
			Run.Dispose();
			Server.Dispose();
			AppConfig.Instance.Domain = _domain;
			NotificationsPlugin.AndroidNotifications.token = "";
			Engine.Reset();
			StartHelpers.CleanInstall();
		}
	}
}
