/*
 * Presents the scratcher view in the background on state entry. It does so only when the scratcher
 * mystery box and its free play are both available, and not again while the static _shown flag is
 * set.
 */
using Belsavel.Game.MysteryBox;
using UnityEngine;

namespace Belsavel.Game
{
	public class ShowScratcherStateMachineBehaviour : StateMachineBehaviour 
	{
		/// <summary>
		/// Static, so shared by all instances; OnDestroy on any instance clears it and allows
		/// another showing.
		/// </summary>
		private static bool _shown = false;
		private IMysteryBoxManager MysteryBoxManager
		{
			get {
				return MysteryBoxManagerFactory.GetManager(MysteryBoxType.Scratcher);
			}
		}

		public ShowScratcherStateMachineBehaviour ()
		{
		}

		void OnDestroy()
		{
			_shown = false;
		}

		public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (_shown)
			{
				return;
			}

			if(MysteryBoxManager.IsMysteryBoxAvailable && MysteryBoxManager.IsFreePlayAvailable)
			{
				ScratcherViewController.Present (new ScratcherViewController(), Belsavel.UI.ViewPresentation.Background);
				_shown = true;
			}
		}
	}
}
