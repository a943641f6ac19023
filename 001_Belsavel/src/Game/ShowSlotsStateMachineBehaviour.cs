/*
 * Offers the free-spin slots popup on state entry. It requires the slots mystery box and its free
 * play to be available and the slots intro tutorial to be complete. The tutorial-complete handler
 * stays attached while the state is active. It presents the popup after the intro tutorial
 * finishes, or starts the intro after another tutorial finishes.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.MysteryBox;
using Belsavel.Tutorials;

namespace Belsavel.Game
{
	public class ShowSlotsStateMachineBehaviour : StateMachineBehaviour
	{
		/// <summary>
		/// Looked up from the factory on every access, so availability is read from whatever
		/// manager the factory returns at that moment.
		/// </summary>
		private IMysteryBoxManager MysteryBoxManager
		{
			get {
				return MysteryBoxManagerFactory.GetManager(MysteryBoxType.Slots);
			}
		}

		private bool ShouldShowSlotsPopup
		{
			get
			{
				return MysteryBoxManager.IsMysteryBoxAvailable && MysteryBoxManager.IsFreePlayAvailable;
			}
		}

		public ShowSlotsStateMachineBehaviour ()
		{
		}

		/// <summary>
		/// Plays the slots intro tutorial first; the slots popup opens from the completion handler
		/// once that tutorial is complete, or at once when the tutorial does not play because it
		/// is complete already.
		/// </summary>
		public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// Subscribed before PlayTutorial, so a completion raised during that call still
			// reaches the handler.
			TutorialManager.TutorialComplete += HandleTutorialComplete;
			if (ShouldShowSlotsPopup && !TutorialManager.Instance.PlayTutorial(GameContextModel<AppConstantsMessage, AppConstants>.Instance.SlotsIntroTutorialId))
			{
				TryPresentFreeSpinSlots();
			}
		}

		public override void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			TutorialManager.TutorialComplete -= HandleTutorialComplete;
		}

		private void TryPresentFreeSpinSlots()
		{
			if (ShouldShowSlotsPopup && TutorialManager.Instance.IsTutorialComplete (GameContextModel<AppConstantsMessage, AppConstants>.Instance.SlotsIntroTutorialId)) 
			{
				SlotsViewController.Present(new SlotsViewController(), Belsavel.UI.ViewPresentation.Immediate);
			}
		}

		private void HandleTutorialComplete (int tutorialId)
		{
			if (tutorialId == GameContextModel<AppConstantsMessage, AppConstants>.Instance.SlotsIntroTutorialId)
			{
				TryPresentFreeSpinSlots();
			}
			else if (ShouldShowSlotsPopup)
			{
				// Any other tutorial finishing retries the intro, and the intro's own completion
				// then leads to the first branch.
				TutorialManager.Instance.PlayTutorial(GameContextModel<AppConstantsMessage, AppConstants>.Instance.SlotsIntroTutorialId);
			}
		}
	}
}
