/*
 * Keeps an empty presentation action pushed on the view presentation manager while the animator is
 * in this state.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Events;
using Belsavel.UI;


namespace Belsavel.Game.Bingo
{
	public class BlockQuestCompleteViewStateMachineBehaviour : AppStateMachineBehaviour
	{
		/// <summary>
		/// One instance per behaviour, so exit removes exactly the action entry pushed.
		/// </summary>
		private EmptyPresentationAction _emptyAction = new EmptyPresentationAction();
		
		
		protected override void HandleStateEntered()
		{
			ViewPresentationManager.Instance.Push(_emptyAction, ViewPresentation.Immediate);
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			ViewPresentationManager.Instance.Remove(_emptyAction);
		}
	}
}
