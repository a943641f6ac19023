/*
 * Declares QuestRewardsMessage in the global namespace as a ProtobufMessage with no fields of its
 * own.
 */
using Belsavel.Core.Protobuf;

public class QuestRewardsMessage : ProtobufMessage
{
}
