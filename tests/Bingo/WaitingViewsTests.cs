/*
 * Checks the room background and the busy dialog on a fresh main ViewManager. The background is
 * added once beneath existing views and removed on Dispose. Presenting the processing dialog twice
 * leaves one on screen, and Dismiss removes it and frees the presentation queue.
 */
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The views a room puts up around a game request: its background, and the busy dialog shown
	/// while the server is awaited.
	/// </summary>
	public class WaitingViewsTests
	{
		static ViewManager MainCanvas()
		{
			// Each test starts from a reset engine with its own main canvas.
			Engine.Reset();
			var manager = new GameObject("MainCanvas").AddComponent<ViewManager>();
			manager.isMainViewManager = true;
			return manager;
		}

		[Fact]
		public void RoomBackgroundGoesOnceBeneathTheOtherViewsAndLeavesOnDispose()
		{
			ViewManager manager = MainCanvas();
			// A HUD child already exists, so the background has something to go beneath.
			new GameObject("HUD").transform.SetParent(manager.transform);
			var background = new GameBackground("room_beach.png");

			// Calling PrepareBackground twice still adds one child: the count below is 2, HUD plus
			// background.
			background.PrepareBackground();
			background.PrepareBackground();
			Engine.Run(5);

			Assert.Equal(2, manager.transform.childCount);
			// The background, a RawImage, is at index 0, below the HUD.
			Assert.NotNull(manager.transform.GetChild(0).GetComponent<RawImage>());

			background.Dispose();
			Engine.Run(1);
			// After one frame the HUD is the canvas's only direct child.
			Assert.Equal("HUD", Assert.Single(manager.GetComponentsInChildren<Transform>(), t => t.parent == manager.transform).name);
		}

		[Fact]
		public void OneBusyDialogAtATimeAndDismissTakesItDown()
		{
			ViewManager manager = MainCanvas();

			ProcessingViewController.Present(new ProcessingViewController());
			Engine.Run(3);
			// A second Present while one is showing does not add a second dialog.
			ProcessingViewController.Present(new ProcessingViewController());
			Engine.Run(3);
			Assert.Single(manager.GetComponentsInChildren<Dialog>());

			ProcessingViewController.Dismiss();
			Engine.Run(3);
			Assert.Empty(manager.GetComponentsInChildren<Dialog>());
			Assert.False(ViewPresentationManager.Instance.IsPresenting());
		}
	}
}
