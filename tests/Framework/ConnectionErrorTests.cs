/*
 * Logs in against a loopback port with nothing listening. It checks that the connection error is
 * raised once, the lobby object is destroyed, the connection error scene becomes active and the
 * failed response is kept.
 */
using System.Net;
using System.Net.Sockets;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;
using Belsavel.Tests.Start;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class ConnectionErrorTests
	{
		[Fact]
		public void ALoginThatCannotReachTheServerClearsTheSceneAndOpensTheConnectionErrorScene()
		{
			StartHelpers.StartControllers(0);
			InitializableObjectManager.InstantiateAndInitializeObjects("Prefabs/Initialization/Managers/PreLoginInit", false, null, () => { });
			var lobby = new GameObject("Lobby");
			// Binding to port 0 gets a free port from the system; stopping the listener leaves
			// that port closed, so the login connection is refused.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string domain = AppConfig.Instance.Domain;
			AppConfig.Instance.Domain = "127.0.0.1:" + closedPort;
			int errors = 0;
			System.Action onError = () => errors++;
			ConnectionErrorHandler.OnConnectionError += onError;
			try
			{
				LoginController.Instance.Login(true);
				Engine.Run(3);
			}
			finally
			{
				ConnectionErrorHandler.OnConnectionError -= onError;
				AppConfig.Instance.Domain = domain;
			}

			Assert.Equal(1, errors);
			// Unity's overloaded == makes a destroyed object compare equal to null.
			Assert.True(lobby == null);
			Assert.Equal("ConnectionErrorScene", SceneManager.GetActiveScene().name);
			Assert.NotNull(ConnectionErrorHandler.lastResponse);
		}
	}
}
