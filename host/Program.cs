using System;
using System.IO;
using Belsavel.Core.Initialization;
using Belsavel.Stubs.Server;

namespace Belsavel.Host
{
	/// <summary>
	/// dotnet run --project host [-- --frames N] [--until STATE] [--server HOST:PORT] [--no-server] [--input]
	/// Starts the server stand-in (unless told not to), then runs the game from its main scene.
	/// Exits with 0 once the state asked for is reached, else 1; with --input, once it is reached the
	/// game goes on with the user's commands from standard input (<see cref="UserInput"/>) until quit.
	/// </summary>
	static class Program
	{
		static int Main(string[] args)
		{
			Settings settings = Settings.Load(Path.Combine(AppContext.BaseDirectory, "settings.json"));
			bool input = false;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--no-server")
					settings.startServer = false;
				else if (args[i] == "--input")
					input = true;
				else if (i + 1 < args.Length && args[i] == "--frames")
					settings.maxFrames = int.Parse(args[++i]);
				else if (i + 1 < args.Length && args[i] == "--until")
					settings.untilState = args[++i];
				else if (i + 1 < args.Length && args[i] == "--server")
					settings.server = args[++i];
			}

			AppConfig.Instance.Domain = settings.server;
			GameServer server = null;
			// The server stand-in reads protobuf through the type model the scene's ProtobufInit installs.
			if (settings.startServer)
			{
				server = new GameServer(settings.SeedPath);
				server.Start(settings.ServerPort);
			}
			try
			{
				using (var run = new StartRun(Console.WriteLine))
				{
					bool reached = run.Run(settings);
					if (reached && input)
						run.TakeInput(settings, Console.In);
					// The player closes the way the engine closes it: the app hears OnApplicationQuit.
					if (!UnityEngine.EngineLoop.QuitRequested)
						UnityEngine.Application.Quit();
					return reached ? 0 : 1;
				}
			}
			finally
			{
				if (server != null)
					server.Dispose();
			}
		}
	}
}
