using Belsavel.Core.Protobuf;

namespace Belsavel.OrderBoard
{
	/// <summary>
	/// Not in the precompiled type model, so it is never sent or cached.
	/// </summary>
	public class OrderMaturityComponentMessage : ProtobufMessage
	{
		public int maturityDuration;
	}
}
