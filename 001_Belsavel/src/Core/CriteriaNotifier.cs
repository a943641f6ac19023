using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Met when every notifier added to it is met (so with none it is met); tells its listeners
	/// whenever one of them changes, or one is removed.
	/// </summary>
	public class CriteriaNotifier : ICriteriaNotifier
	{
		readonly List<ICriteriaNotifier> _notifiers = new List<ICriteriaNotifier>();

		public CriteriaNotifier()
		{
			CriteriaIsMetUpdated = new S8Event<ICriteriaNotifier>();
		}

		public S8Event<ICriteriaNotifier> CriteriaIsMetUpdated { get; set; }

		public bool IsCriteriaMet
		{
			get
			{
				foreach (ICriteriaNotifier notifier in _notifiers)
				{
					if (!notifier.IsCriteriaMet)
						return false;
				}
				return true;
			}
		}

		public void AddCriteriaNotifier(ICriteriaNotifier notifier)
		{
			_notifiers.Add(notifier);
			notifier.CriteriaIsMetUpdated += HandleCriteriaIsMetUpdated;
			CriteriaIsMetUpdated.Invoke(this);
		}

		public void RemoveCriteriaNotifier(ICriteriaNotifier notifier)
		{
			if (!_notifiers.Remove(notifier))
				return;
			notifier.CriteriaIsMetUpdated -= HandleCriteriaIsMetUpdated;
			CriteriaIsMetUpdated.Invoke(this);
		}

		public void ClearCriteriaNotifiers()
		{
			foreach (ICriteriaNotifier notifier in _notifiers)
				notifier.CriteriaIsMetUpdated -= HandleCriteriaIsMetUpdated;
			_notifiers.Clear();
		}

		void HandleCriteriaIsMetUpdated(ICriteriaNotifier notifier)
		{
			CriteriaIsMetUpdated.Invoke(this);
		}
	}
}
