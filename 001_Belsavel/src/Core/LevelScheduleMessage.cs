using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core
{
	public class LevelScheduleMessage : ProtobufMessage
	{
		/// <summary>
		/// The experience at which each level starts, level 1 first.
		/// </summary>
		public List<long> levelExperience = new List<long>();
	}
}
