/*
 * Declares an illustration view protobuf message with no fields of its own.
 */
using Belsavel.Core.Protobuf;

public class IllustrationViewMessage : ProtobufMessage
{
}
