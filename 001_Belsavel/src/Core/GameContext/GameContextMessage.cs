using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The game context the server sends (and the offline cache keeps): the change-event version
	/// and each model's data under its key (keys[i] names values[i]).
	/// </summary>
	public class GameContextMessage : ProtobufMessage
	{
		public uint ChangeEventVersion;
		public string[] keys;
		public SelfDescribingProtobufMessage[] values;
	}
}
