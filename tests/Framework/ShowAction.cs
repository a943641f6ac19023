using System;
using Belsavel.UI;

namespace Belsavel.Tests.Framework
{
	/// <summary>A view action of the given priority that shows its view on every Process, as an action of the app's own may.</summary>
	class ShowAction : IPresentationAction
	{
		readonly Action _show;
		readonly int _priority;
		public ShowAction(Action show, int priority) { _show = show; _priority = priority; }
		public int Priority { get { return _priority; } }
		public float BackgroundDelay { get { return 0f; } }
		public Action PresentationAction { get { return _show; } }
		public void Process() { _show(); }
		public bool ShouldPushAction(IViewPresentationManager viewPresentationManager) { return true; }
		public int CompareTo(IPresentationAction other) { return Priority.CompareTo(other.Priority); }
		public bool Equals(IPresentationAction other) { return ReferenceEquals(this, other); }
	}
}
