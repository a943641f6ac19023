/*
 * Holds one load timing: an identifier, the milliseconds taken, timed-out and first-launch flags,
 * and a subcategory. The empty constructor leaves every field at its default, while the other
 * constructor sets all five.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
	public class LoadTimeEventMessage : ProtobufMessage
	{
		public string identifier;
		public long loadTimeMS;
		public bool timedOut;
		public bool isFirstLaunch;
		public string subcategory;

		public LoadTimeEventMessage()
		{
		}

		public LoadTimeEventMessage(string identifier, long loadTimeMS, bool timedOut, bool isFirstLaunch, string subcategory)
		{
			this.identifier = identifier;
			this.loadTimeMS = loadTimeMS;
			this.timedOut = timedOut;
			this.isFirstLaunch = isFirstLaunch;
			this.subcategory = subcategory;
		}
	}
}
