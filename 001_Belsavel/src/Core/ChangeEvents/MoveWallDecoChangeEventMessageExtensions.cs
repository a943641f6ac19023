/*
 * Copies old and new grid positions, item id and both orientations into a wall deco move message;
 * each IntVector2's y goes into the message's z fields.
 */
namespace Belsavel.Core.ChangeEvents {

	public static class MoveWallDecoChangeEventMessageExtensions {

		public static void Setup(this MoveWallDecoChangeEventMessage message, Belsavel.Core.IntVector2 point, Belsavel.Core.IntVector2 newPoint, 
			int itemId, Belsavel.CellBoard.WallOrientation orientation, Belsavel.CellBoard.WallOrientation newOrientation) {
			message.x = point.x;
			message.z = point.y;
			message.newX = newPoint.x;
			message.newZ = newPoint.y;
			message.itemId  = itemId;
			message.orientation = orientation;
			message.newOrientation = newOrientation;
		}
	}
}
