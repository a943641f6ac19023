/*
 * A protobuf list type whose elements are ItemMessage entries.
 */
namespace Belsavel.Items
{
	public class ItemListMessage : ProtobufList<ItemMessage>
	{
	}
}
