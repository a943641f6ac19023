using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class DailyBonusScheduleMessage : ProtobufMessage
	{
		public int[] keys;
		public int[] values;

		/// <summary>
		/// Called by the type model before it writes keys and values.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
		}

		/// <summary>
		/// Called by the type model after it reads keys and values.
		/// </summary>
		public void AfterProtobufDeserialize()
		{
		}
	}
}
