/*
 * Names a ProtobufList whose entries are LootPoolMessage.
 */
namespace Belsavel.Loot
{
	public class LootPoolListMessage : ProtobufList<LootPoolMessage>
	{
	}
}
