/*
 * A list of CellCraftQueueMessage entries that adds no members of its own.
 */
namespace Belsavel.CellBoard
{
	public class CellCraftQueueListMessage : ProtobufList<CellCraftQueueMessage>
	{
	}
}
