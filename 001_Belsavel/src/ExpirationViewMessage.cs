/*
 * Protobuf message in the global namespace declaring no fields of its own.
 */
using Belsavel.Core.Protobuf;

public class ExpirationViewMessage : ProtobufMessage
{
}
