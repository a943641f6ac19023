// Stand-in for UnityEngine.StateMachineBehaviour (the Unity engine): the sub-state-machine entry
// message, which the engine sends when a transition enters a state machine.
namespace UnityEngine
{
	public abstract partial class StateMachineBehaviour
	{
		public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
		{
		}
	}
}
