using Belsavel.Core.Protobuf;

public class DetailsViewMessage : ProtobufMessage
{
	/// <summary>
	/// Not on the wire in this model.
	/// </summary>
	public string text;
}
