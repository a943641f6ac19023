// Defines what should happen on a navigation script when a StateMachineRule,
// whose ActionTiming is OnStateMachineExit, triggers. This StateRule can trigger when:
//
// 1) An NPC should change it's direction with current one (Wait -> MoveTo) : Restart way point
// 2) An NPC should should finish path  (Wait -> ToSpawn)                   : Stop Navigation
// 3) An NPC has to unconditionally leave the cell board (Wait -> Exit)     : Pause Navigation
// 4) An NPC stoped moving for some reason (Wait -> WaitAfterHit)           : Resume Navigation
namespace Belsavel.CellBoard.NPCs {

/// <summary>
/// Listed in the header comment with the transition that triggers each mode.
/// </summary>
public enum NavigationInterruptMode {
	/// <summary>
	/// Pause is tied to an NPC that must leave the board.
	/// </summary>
	Pause,
	Resume,
	/// <summary>
	/// Restart is for when the NPC's direction has to change.
	/// </summary>
	Restart,
	/// <summary>
	/// Stop ends the current path.
	/// </summary>
	Stop
}

}
