/*
 * Defaults to port 8080 and the seed beside the executable, then blocks forever.
 */
using System;
using System.IO;
using System.Threading;
using Belsavel.Core.Initialization;

namespace Belsavel.Stubs.Server
{
	/// <summary>Runs the server alone: dotnet run --project stubs/Server -- [port] [seed file].</summary>
	static class Program
	{
		static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
			string seed = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "seed", "context.json");
			ProtobufInit.Initialize();
			using (var server = new GameServer(seed))
			{
				server.Start(port);
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
