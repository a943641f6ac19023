/*
 * Names a ProtobufList whose entries are BaseLootDropMessage.
 */
namespace Belsavel.Loot
{
	public class LootDropListMessage : ProtobufList<BaseLootDropMessage>
	{
	}
}
