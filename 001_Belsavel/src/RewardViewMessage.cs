using Belsavel.Core.Protobuf;

public class RewardViewMessage : ProtobufMessage
{
}
