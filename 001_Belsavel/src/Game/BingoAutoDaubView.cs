/*
 * Shows the auto-daub overlay briefly when a game starts. Configure hides the content, and
 * AnimateView shows it only when auto-daub is on and then triggers the hide animation. When the
 * animator leaves its Hide state, the registered callback hides the content again.
 */
using UnityEngine;

using Belsavel.UI;

namespace Belsavel.Game
{
	public class BingoAutoDaubView : MonoBehaviour
	{
		[SerializeField]
		private GameObject _contentContainer;
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private AnimatorStateMachineAdapter _adapter;

		private void Awake()
		{
			if(_adapter != null) {
				_adapter.AddAnimatorStateCallback("Hide", AnimatorStateEventBitmask.StateExit, DisableView);
			}
		}

		public void Configure()
		{
			_contentContainer.SetActive (false);
		}

		private void DisableView()
		{
			_contentContainer.SetActive (false);
		}

		public void AnimateView(bool isAutoDaub)
		{
			_contentContainer.SetActive (isAutoDaub);
			_animator.SetTrigger ("ViewShouldHide");
		}
	}
}
