/*
 * Checks that the S8Log hardware tracker writes exactly one hardware row with the first flushed
 * batch of change events and none with later batches. The test points S8Logger at a fresh folder
 * through a file URL and clears the stored "already tracked" flag. It then starts the controllers
 * against a fake game server, loads app constants, starts performance tracking, logs in and
 * flushes two batches. The flag and the engine are restored in finally.
 */
using System.IO;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Core.ChangeEvents;
using Belsavel.PerformanceTracking;
using Belsavel.S8Log;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.S8Log
{
	public class HardwareTrackerTests
	{
		[Fact]
		public void TheFirstChangeEventBatchCarriesOneHardwareRowAndLaterBatchesNone()
		{
			string folder = Path.Combine(Application.persistentDataPath, "HardwareTrackerTests");
			// Removing a leftover folder keeps rows from earlier runs out of the single-line
			// check.
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			// The stored flag is kept so finally can put it back after this test clears it.
			bool tracked = PlayerPrefsX.GetBool("HasTrackedHardwareConfigFlag");
			PlayerPrefsX.SetBool("HasTrackedHardwareConfigFlag", false);
			try
			{
				using (new FakeGameServer())
				{
					ChangeEventController controller = StartHelpers.StartControllers(4);
					GameContextModel<ISharedConstants, SharedConstants>.Instance.InitGameContextModel(controller.gameContext, "AppConstants", CacheDataType.System);
					var context = new GameContextMessage();
					context.keys = new[] { "AppConstants" };
					context.values = new[] { new SelfDescribingProtobufMessage(new AppConstantsMessage { sharedConstants = new SharedConstantsMessage() }) };
					controller.gameContext.UpdateFromServer(ProtobufMessage.Serialize(context));
					Singleton<S8Logger>.Instance.logServerUrl = "file://" + folder;
					Singleton<S8Logger>.Instance.Initialize();
					new GameObject("perf").AddComponent<PerformanceTracker>().StartTracking();
					LoginController.Instance.Login(true);

					// Two batches of one tap event each, each flushed at once. Only the first may
					// add a hardware row.
					for (int i = 0; i < 2; i++)
					{
						controller.AddChangeEvent(new TapOnCellChangeEventMessage(i));
						controller.FlushChangeEvents(true, false);
					}

					// Schema hash, serial, time, then the nine hardware values; the install location
					// is the data path's first folder.
					string[] row = Assert.Single(File.ReadAllLines(Path.Combine(folder, S8LogHardwareTracker.CAT_HARDWARE + ".log"))).Split('\t');
					// Three leading fields plus nine hardware values make 12. The device model is
					// the first hardware value, at index 3.
					Assert.Equal(12, row.Length);
					Assert.Equal(SystemInfo.deviceModel, row[3]);
					// The data path's first folder is taken up to the second slash: for
					// "/var/app/Data", IndexOf('/', 1) is 4 and the value is "/var".
					Assert.Equal(Application.dataPath.Substring(0, Application.dataPath.IndexOf('/', 1)), row[11]);
				}
			}
			finally
			{
				PlayerPrefsX.SetBool("HasTrackedHardwareConfigFlag", tracked);
				Engine.Reset();
			}
		}
	}
}
