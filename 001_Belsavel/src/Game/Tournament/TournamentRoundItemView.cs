/*
 * Displays one tournament round card. Configure fills five labels from a data source and sets the
 * animator state. Animator state-exit callbacks tell a delegate when the round's completed or
 * unlocked animation ends. The config class carries the data source and delegate together into
 * Configure.
 */
using UnityEngine;

namespace Belsavel.Game.Tournament
{
	using Belsavel.UI;
	using Belsavel.Core;

	public class TournamentRoundItemViewConfig
	{
		public ITournamentRoundItemViewDataSource dataSource;
		public ITournamentRoundItemViewDelegate viewDelegate;
	}

	public class TournamentRoundItemView : MonoBehaviour, IConfigurable<TournamentRoundItemViewConfig>
	{
		/// <summary>
		/// Member names are used verbatim as animator trigger names, so renaming a member needs a
		/// matching trigger in the animator.
		/// </summary>
		public enum TournamentRoundAnimationState
		{
			RoundCompletedIdle,
			RoundCompleted,
			RoundAvailableIdle,
			RoundAvailable,
			RoundLockedIdle
		}

		[SerializeField]
		private FontController _roundHeaderLabel;
		
		[SerializeField]
		private FontController _roundAvailableLabel;
		
		[SerializeField]
		private FontController _roundLockedLabel;
		
		[SerializeField]
		private FontController _scoreLabel;
		
		[SerializeField]
		private FontController _cardsPlayedLabel;

		[SerializeField]
		private Animator _animator;

		[SerializeField]
		private AnimatorStateMachineAdapter _animatorStateMachineAdapter;

		private ITournamentRoundItemViewDelegate _viewDelegate;

		#region Unity Methods
		void Awake()
		{
			// The callbacks fire on exit from the RoundAvailable and RoundCompleted states, after
			// the animation has played. They reach the delegate that Configure sets.
			_animatorStateMachineAdapter.AddAnimatorStateCallback("RoundAvailable", AnimatorStateEventBitmask.StateExit, OnRoundUnlockedAnimationDone, HashType.ShortName);
			_animatorStateMachineAdapter.AddAnimatorStateCallback("RoundCompleted", AnimatorStateEventBitmask.StateExit, OnRoundCompletedAnimationDone, HashType.ShortName);
		}

		void OnDestroy()
		{
			// Unregisters the callbacks so the adapter holds none for a destroyed view.
			_animatorStateMachineAdapter.RemoveAllAnimatorStateEventCallbacks ();
		}
		#endregion

		#region IConfigurable
		public void Configure(TournamentRoundItemViewConfig config)
		{
			ITournamentRoundItemViewDataSource dataSource = config.dataSource;
			_viewDelegate = config.viewDelegate;

			_roundHeaderLabel.text = dataSource.RoundHeaderLabel;
			_roundAvailableLabel.text = dataSource.RoundAvailableLabel;
			_roundLockedLabel.text = dataSource.RoundLockedLabel;
			_scoreLabel.text = dataSource.Score;
			_cardsPlayedLabel.text = dataSource.CardsPlayed;

			SetAnimationState(dataSource.AnimationState);
		}
		#endregion

		#region Methods
		public void SetAnimationState(TournamentRoundAnimationState state)
		{
			// The enum name is the trigger, so RoundCompleted sets the trigger named
			// RoundCompleted.
			_animator.SetTrigger(state.ToString());
		}

		private void OnRoundUnlockedAnimationDone()
		{
			_viewDelegate.OnRoundUnlockedAnimationDone();
		}

		private void OnRoundCompletedAnimationDone()
		{
			_viewDelegate.OnRoundCompleteAnimationDone();
		}
		#endregion
	}
}
