/*
 * Carries intro text, and whether the intro is mandatory, as a protobuf message.
 */
using Belsavel.Core.Protobuf;

public class IntroViewMessage : ProtobufMessage
{
	public string text;
	public bool mandatory;
}
