using System;

namespace Belsavel.UI
{
	/// <summary>
	/// A presentation action of which only one per owner type T is queued at a time: all of them
	/// are equal, and one is not pushed while another is queued under either presentation type.
	/// </summary>
	public class UniquePresentViewAction<T> : IPresentationAction
	{
		private readonly PresentViewAction _action;

		public UniquePresentViewAction(Action action)
		{
			_action = new PresentViewAction(action);
		}

		public int Priority
		{
			get { return _action.Priority; }
		}

		public float BackgroundDelay
		{
			get { return _action.BackgroundDelay; }
		}

		public Action PresentationAction
		{
			get { return _action.PresentationAction; }
		}

		public void Process()
		{
			_action.Process();
		}

		public bool ShouldPushAction(IViewPresentationManager viewPresentationManager)
		{
			return viewPresentationManager.Find(this, ViewPresentation.Immediate) == null
				&& viewPresentationManager.Find(this, ViewPresentation.Background) == null;
		}

		public int CompareTo(IPresentationAction other)
		{
			return Priority.CompareTo(other.Priority);
		}

		public bool Equals(IPresentationAction other)
		{
			return other is UniquePresentViewAction<T>;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as IPresentationAction);
		}

		public override int GetHashCode()
		{
			return typeof(T).GetHashCode();
		}

		public override string ToString()
		{
			return _action.ToString();
		}
	}
}
