using Belsavel.Core.Protobuf;

public class RewardViewMessage : ProtobufMessage
{
	/// <summary>
	/// Not on the wire in this model.
	/// </summary>
	public string text;
}
