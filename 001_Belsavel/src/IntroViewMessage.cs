using Belsavel.Core.Protobuf;

public class IntroViewMessage : ProtobufMessage
{
	public string text;
	/// <summary>
	/// Not on the wire in this model.
	/// </summary>
	public bool mandatory;
}
