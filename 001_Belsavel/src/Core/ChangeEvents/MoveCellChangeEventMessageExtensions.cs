/*
 * Builds a move message from a cell's post-move state: id, server X/Z, and Y rotation rounded to
 * whole degrees, so 89.6 becomes 90.
 */
using UnityEngine;
using Belsavel.CellBoard;

namespace Belsavel.Core.ChangeEvents {

	public static class MoveCellChangeEventMessageExtensions {

	    public static MoveCellChangeEventMessage MakeWithMessage(CellMessage cellMessageAfterMove) {
			var retMessage = new MoveCellChangeEventMessage(cellMessageAfterMove.cellId, cellMessageAfterMove.ServerX, cellMessageAfterMove.ServerZ);
			retMessage.targetRotation = Mathf.RoundToInt(cellMessageAfterMove.GetRotation().eulerAngles.y);
			return retMessage;
		}
			
	}
}
