/*
 * Checks ViewManager reuse and cancellation. A view stored for reuse after one show and one hide
 * comes back as the same active object, on top of its sibling. A cancelled create stops loading
 * and never runs its callback.
 */
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class ViewManagerTests
	{
		class EndListener : IViewShowEndSubscriber, IViewHideEndSubscriber
		{
			public int shown, hidden;
			public void OnViewShowEnd(GameObject view) { shown++; }
			public void OnViewHideEnd(GameObject view) { hidden++; }
		}

		[Fact]
		public void HiddenViewStoredForReuseIsHandedOutAgainOnTop()
		{
			Engine.Reset();
			var manager = new GameObject("MainCanvas").AddComponent<ViewManager>();
			manager.isMainViewManager = true;
			var view = new GameObject("ScratcherDialog").AddComponent<ViewShowHideHelper>();
			view.transform.SetParent(manager.transform);
			// The second child means the reused view must be moved above it to count as the top
			// view.
			new GameObject("Other").transform.SetParent(manager.transform);
			var listener = new EndListener();
			view.Subscribe(listener);

			view.DoShowView();
			view.DoHideView();
			view.ViewDismiss();
			ViewManagerRegistry.MainViewManager.StoreForReuse(view.gameObject, "ScratcherDialog");
			ViewShowHideHelper reused = null;
			manager.ReuseOrCreate<ViewShowHideHelper>("ScratcherDialog", v => reused = v);

			Assert.Equal(1, listener.shown);
			Assert.Equal(1, listener.hidden);
			Assert.Same(view, reused);
			Assert.True(reused.gameObject.activeSelf);
			Assert.True(manager.IsTopView(reused.gameObject));
		}

		[Fact]
		public void CancelledCreateNeverCallsBack()
		{
			Engine.Reset();
			var manager = new GameObject("Container").AddComponent<ViewManager>();
			bool called = false;

			// The named manager is looked up by its GameObject's name.
			ViewLoadRequest request = ViewManagerRegistry.NamedViewManager("Container").Create<ViewShowHideHelper>("NoSuchView", v => called = true);
			request.Cancel();
			Engine.Run(3);

			Assert.False(request.IsLoading());
			Assert.False(called);
		}
	}
}
