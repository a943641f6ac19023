/*
 * Lose dialog for the scratcher that dismisses itself. When its show begins, it waits
 * _autoDismissDelay seconds and then asks its delegate to dismiss it. It subscribes to show events
 * from Awake until OnDestroy.
 */
using System;
using System.Collections;

using Belsavel.Core;
using Belsavel.UI;

using UnityEngine;

namespace Belsavel.Game {
	[RequireComponent(typeof(ReusableDialog))]
	[RequireComponent(typeof(ViewShowHideHelper))]
	public class ScratcherLoseView : MonoBehaviour, IConfigurable<IScratcherLoseViewDelegate>, IViewEventSubscriber, IViewShowBeginSubscriber {
		[SerializeField] private ViewShowHideHelper _viewShowHideHelper;

		[SerializeField] private float _autoDismissDelay = 2f;

		private IScratcherLoseViewDelegate _delegate;
		private WaitForSeconds _autoDismissWait;

		#region IConfigurable implementation

		public void Configure(IScratcherLoseViewDelegate viewDelegate) {
			_delegate = viewDelegate;
		}

		#endregion

		#region IViewShowBeginSubscriber implementation

		public void OnViewShowBegin(GameObject view) {
			StartCoroutine(AutoDismissCoroutine());
		}

		#endregion

		#region MonoBehaviour implementation

		private void Awake() {
			// The wait object is built once, in Awake, so changing _autoDismissDelay after Awake
			// has no effect.
			_autoDismissWait = new WaitForSeconds(_autoDismissDelay);
			_viewShowHideHelper.Subscribe(this);
		}

		private void OnDestroy() {
			_viewShowHideHelper.Unsubscribe(this);
		}

		#endregion

		private IEnumerator AutoDismissCoroutine() {
			yield return _autoDismissWait;
			// If Configure was never called, the wait still runs, but nothing is dismissed.
			if (_delegate != null) {
				_delegate.Dismiss();
			}
		}
	}
}
