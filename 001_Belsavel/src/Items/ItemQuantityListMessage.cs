/*
 * A protobuf list type whose elements are ItemQuantityMessage entries.
 */
namespace Belsavel.Items
{
	public class ItemQuantityListMessage : ProtobufList<ItemQuantityMessage>
	{
	}
}
