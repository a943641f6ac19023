/*
 * On entering the animator state, gets the flash tournament manager from its factory and has it
 * present rewards, with no checks of its own.
 */
using UnityEngine;
using Belsavel.Game.Tournament;

public class ShowFlashTournamentRewardStateMachineBehaviour : StateMachineBehaviour 
{
	public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		var flashManager = FlashTournamentManagerFactory.GetManager();
		flashManager.PresentRewards();
	}
}
