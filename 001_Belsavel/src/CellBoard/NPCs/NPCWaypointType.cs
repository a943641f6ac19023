/*
 * Kinds of waypoint an NPC can target; None is first and so is the default value.
 */
using UnityEngine;

namespace Belsavel.CellBoard.NPCs {

public enum NPCWaypointType {
	None,
	Chair,
	Counter,
	DoorEntry,
	DoorExit,
	Host,
	BakerCounter,
	Appliance,
	Road,
	Pantry
}

}
