/*
 * Timing points for an NPC action: entering or exiting a single state or a whole state machine.
 */
namespace Belsavel.CellBoard.NPCs {

public enum ActionTiming {
	OnStateEnter,
	OnStateMachineEnter,
	OnStateExit,
	OnStateMachineExit
}

}
