/*
 * Checks that the global event and king-of-the-hill trackers each write one tab-separated row to a
 * per-category log file. It points the S8Logger at a local folder through a file URL and reads the
 * files back.
 */
using System.IO;
using System.Linq;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.S8Log;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.LimitedTimeEvents
{
	public class EventTrackerTests
	{
		/// <summary>
		/// Each event screen action is one row of its category: the schema hash, serial and time, then
		/// the values in the schema's order.
		/// </summary>
		[Fact]
		public void AGlobalEventAndAKingOfTheHillActionEachWriteARowInTheirSchemasOrder()
		{
			Engine.Reset();
			// The folder is emptied first so each category file holds only this run's row, as
			// Assert.Single needs.
			string folder = Path.Combine(Application.persistentDataPath, "EventTrackerTests");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			try
			{
				// A file URL makes the logger write its category files into the folder.
				Singleton<S8Logger>.Instance.logServerUrl = "file://" + folder;
				Singleton<S8Logger>.Instance.Initialize();

				GlobalEventTracker.LogGlobalEvent(GlobalEventTracker.CHANNEL_NAME_GE_LEADERBOARD, "Leaderboard", "Collect", 4, 2, 1, 300, "OK");
				KingOfTheHillTracker.LogKingOfTheHill(KingOfTheHillTracker.CHANNEL_NAME_KOH_HUD, "Throne", 3, "Tap", 4, 1, 7, 50, "Crowned");

				string[] globalRow = Assert.Single(File.ReadAllLines(Path.Combine(folder, GlobalEventTracker.CAT_GLOBAL_EVENT + ".log"))).Split('\t');
				// The first three columns (schema hash, serial and time) change on every run and
				// are skipped; the rest are the channel name and the arguments in order, with
				// numbers as text.
				Assert.Equal(new[] { "GELeaderboard", "Leaderboard", "Collect", "4", "2", "1", "300", "OK" }, globalRow.Skip(3));
				string[] kingRow = Assert.Single(File.ReadAllLines(Path.Combine(folder, KingOfTheHillTracker.CAT_KING_OF_THE_HILL + ".log"))).Split('\t');
				Assert.Equal(new[] { "KohHUD", "Throne", "3", "Tap", "4", "1", "7", "50", "Crowned" }, kingRow.Skip(3));
			}
			finally
			{
				Engine.Reset();
			}
		}
	}
}
