/*
 * Names a ProtobufList whose entries are LootEntryMessage.
 */
namespace Belsavel.Loot
{
	public class LootEntryListMessage : ProtobufList<LootEntryMessage>
	{
	}
}
