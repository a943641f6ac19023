/*
 * Path following for an NPC: move along waypoints with an optional completion callback, stop,
 * pause, resume, reset, and a WillArriveToDestination event.
 */
using System;
using UnityEngine;

namespace Belsavel.CellBoard.NPCs {

public interface INPCMovementHandler {
	event Action WillArriveToDestination;

	void MoveAlongPath (Vector3[] path, Action onNavigationCompleteCallback = null);
	void StopMovement();
	void PauseMovement();
	void ResumeMovement();
	void Reset();
}
}
