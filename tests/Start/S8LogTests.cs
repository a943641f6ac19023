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
			string file = Path.Combine(Application.persistentDataPath, "S8Log", ChangeEventControllerS8LogTracker.CAT_CHANGE_EVENTS + ".log");
			if (File.Exists(file))
				File.Delete(file);
			Singleton<S8Logger>.Instance.Initialize();
			var changeEvent = new TapOnCellChangeEventMessage(3);
			changeEvent.ChangeEventMessage = null;

			new ChangeEventQueue(1).AddChangeEvent(changeEvent);

			string row = Assert.Single(File.ReadAllLines(file));
			Assert.EndsWith("\t" + typeof(TapOnCellChangeEventMessage).FullName, row);
		}
	}
}
