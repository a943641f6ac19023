/*
 * A protobuf list type whose elements are CellBoardItemMessage entries.
 */
namespace Belsavel.Items
{
	public class CellBoardItemListMessage : ProtobufList<CellBoardItemMessage>
	{
	}
}
