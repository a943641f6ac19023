/*
 * Register notifiers with AddProgressNotifier, then call StartListening: only then are their
 * events subscribed and completion checked. A notifier's complete event marks it done,
 * unsubscribes it, re-raises an update with the preloader as sender, and checks whether every
 * registered notifier is now done. Notifiers added after StartListening are subscribed at once.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Tracks the features that load while the app starts (each an IProgressNotifier): its progress
	/// is their mean, and it completes once, when every one of them is complete. A notifier that is
	/// already complete (progress 1) counts as complete when listening starts.
	/// </summary>
	public class FeaturePreloader : IProgressNotifier
	{
		private readonly List<IProgressNotifier> _notifiers = new List<IProgressNotifier>();
		private readonly HashSet<IProgressNotifier> _complete = new HashSet<IProgressNotifier>();
		private bool _listening;
		private bool _completed;

		public event Action<IProgressNotifier> ProgressUpdatedEvent;
		public event Action<IProgressNotifier> ProgressCompleteEvent;

		public float Progress
		{
			get
			{
				if (_notifiers.Count == 0)
				{
					// With nothing registered, progress is 0 before StartListening and 1 after,
					// matching the immediate completion StartListening raises for an empty list.
					return _listening ? 1f : 0f;
				}
				float sum = 0f;
				foreach (IProgressNotifier notifier in _notifiers)
				{
					// Example: three notifiers, one marked complete and the others at 0.5 and 1.4,
					// give (1 + 0.5 + 1) / 3 ≈ 0.83; the cap keeps an overshoot from lifting the
					// mean above 1.
					sum += _complete.Contains(notifier) ? 1f : Math.Min(notifier.Progress, 1f);
				}
				return sum / _notifiers.Count;
			}
		}

		public void AddProgressNotifier(IProgressNotifier notifier)
		{
			if (notifier == null || _notifiers.Contains(notifier))
			{
				return;
			}
			_notifiers.Add(notifier);
			if (_listening)
			{
				Listen(notifier);
			}
		}

		public void StartListening()
		{
			if (_listening)
			{
				return;
			}
			_listening = true;
			foreach (IProgressNotifier notifier in _notifiers.ToArray())
			{
				Listen(notifier);
			}
			// Covers notifiers that were already complete, and an empty list, neither of which
			// would otherwise lead to a completion event.
			CheckComplete();
		}

		private void Listen(IProgressNotifier notifier)
		{
			notifier.ProgressUpdatedEvent += HandleProgressUpdated;
			notifier.ProgressCompleteEvent += HandleProgressComplete;
			if (notifier.Progress >= 1f)
			{
				_complete.Add(notifier);
			}
		}

		private void HandleProgressUpdated(IProgressNotifier notifier)
		{
			if (ProgressUpdatedEvent != null)
			{
				ProgressUpdatedEvent(this);
			}
		}

		private void HandleProgressComplete(IProgressNotifier notifier)
		{
			notifier.ProgressUpdatedEvent -= HandleProgressUpdated;
			notifier.ProgressCompleteEvent -= HandleProgressComplete;
			_complete.Add(notifier);
			HandleProgressUpdated(notifier);
			CheckComplete();
		}

		private void CheckComplete()
		{
			// _complete only ever holds registered notifiers, so equal counts mean all are done;
			// _completed stops a second event, even if more notifiers are added later.
			if (_completed || _complete.Count < _notifiers.Count)
			{
				return;
			}
			_completed = true;
			if (ProgressCompleteEvent != null)
			{
				ProgressCompleteEvent(this);
			}
		}
	}
}
