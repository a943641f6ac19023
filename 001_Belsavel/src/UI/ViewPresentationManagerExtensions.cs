using System;

namespace Belsavel.UI
{
	/// <summary>
	/// Queues and unqueues a plain show action on any presentation manager.
	/// </summary>
	public static class ViewPresentationManagerExtensions
	{
		public static void Push(this IViewPresentationManager manager, Action action, ViewPresentation type)
		{
			manager.Push(new PresentViewAction(action), type);
		}

		public static IPresentationAction Remove(this IViewPresentationManager manager, Action action)
		{
			return manager.Remove(new PresentViewAction(action));
		}
	}
}
