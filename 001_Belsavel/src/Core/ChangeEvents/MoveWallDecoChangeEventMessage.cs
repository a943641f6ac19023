/*
 * Carries the current and new x and z positions, an item id, and the current and new orientations.
 * The constructor creates only the ChangeEventMessage, so the ints start at zero and both
 * orientations start at zero, which is Horizontal.
 */
using Belsavel.CellBoard;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class MoveWallDecoChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
		public int x;
		public int z;
		public int newX;
		public int newZ;
		public int itemId;
		public Belsavel.CellBoard.WallOrientation orientation;
		public Belsavel.CellBoard.WallOrientation newOrientation;

		public MoveWallDecoChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
