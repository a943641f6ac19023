using System.IO;
using Belsavel.Core.ChangeEvents;
using Belsavel.S8Log;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class S8LogTests
	{
		[Fact]
		public void EventWithoutMessageIsReportedAsARowInTheLogFile()
		{
			Engine.Reset();
			// The native categories live as long as the process: a logger an earlier test started
			// (SharedInit starts one) still has its appender there, writing to its own folder. This
			// logger gets a folder of its own, so its file holds only its rows.
			string folder = Path.Combine(Application.persistentDataPath, "S8LogTests");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			try
			{
				Singleton<S8Logger>.Instance.logServerUrl = "file://" + folder;
				Singleton<S8Logger>.Instance.Initialize();
				var changeEvent = new TapOnCellChangeEventMessage(3);
				changeEvent.ChangeEventMessage = null;

				new ChangeEventQueue(1).AddChangeEvent(changeEvent);

				string row = Assert.Single(File.ReadAllLines(Path.Combine(folder, ChangeEventControllerS8LogTracker.CAT_CHANGE_EVENTS + ".log")));
				Assert.EndsWith("\t" + typeof(TapOnCellChangeEventMessage).FullName, row);
			}
			finally
			{
				Engine.Reset();
			}
		}
	}
}
