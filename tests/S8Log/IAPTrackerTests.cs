using System.IO;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.S8Log;
using Belsavel.Tests.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.S8Log
{
	public class IAPTrackerTests
	{
		/// <summary>
		/// A store page seen in the logged-in app writes a funnel row whose balance is the player's
		/// cash, read through the legacy currency manager that the app's loader sets.
		/// </summary>
		[Fact]
		public void AStorePageViewWritesAFunnelRowWithThePlayersCash()
		{
			string folder = Path.Combine(Application.persistentDataPath, "IAPTrackerTests");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			var player = new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { cash = 250 } };
			var app = new LobbyApp(new AppConstantsMessage(), player);
			try
			{
				Singleton<S8Logger>.Instance.logServerUrl = "file://" + folder;
				Singleton<S8Logger>.Instance.Initialize();

				S8LogIAPTracker.TrackPageView("Store", "HUD");

				// Schema hash, serial and time, then channel, context, view, action, status,
				// detail, packages, item, package, cost and the balance.
				string[] row = Assert.Single(File.ReadAllLines(Path.Combine(folder, "com.belsavel.prod.iapv2.log"))).Split('\t');
				Assert.Equal(new[] { "HUD", "Store", "Viewed" }, new[] { row[3], row[5], row[6] });
				Assert.Equal("250", row[13]);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
