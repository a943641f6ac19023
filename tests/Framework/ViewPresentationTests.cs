/*
 * Checks that queued views present one at a time in push order. It also checks that a
 * SwipeRectTouchInvalidator drops swipes made while any view is presenting.
 */
using System.Collections.Generic;
using Belsavel.InputHandling;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class ViewPresentationTests
	{
		[Fact]
		public void QueuedViewsPresentOneAtATimeInPushOrder()
		{
			Engine.Reset();
			var shown = new List<string>();
			var first = new PresentViewRequest(() => shown.Add("first"), ViewPresentation.Immediate);
			var second = new PresentViewRequest(() => shown.Add("second"), ViewPresentation.Background);

			first.Push();
			second.Push();
			// Only the Immediate request shows; the Background one waits until the first is
			// removed.
			Assert.Equal(new[] { "first" }, shown);

			first.Remove();
			Assert.Equal(new[] { "first", "second" }, shown);
			second.Remove();
			Assert.False(ViewPresentationManager.Instance.IsPresenting());
		}

		[Fact]
		public void SwipeIsIgnoredWhileAViewIsPresenting()
		{
			Engine.Reset();
			var swipes = new List<SwipeData>();
			var host = new GameObject("Wheel");
			host.AddComponent<SwipeRectTouchInvalidator>();
			host.AddComponent<SwipeHandler>().SwipeEnded.AddListener(swipes.Add);
			var dialog = new PresentViewRequest(() => { }, ViewPresentation.Immediate);

			dialog.Push();
			Swipe(new Vector2(100, 100), new Vector2(100, 400));
			dialog.Remove();
			Swipe(new Vector2(100, 100), new Vector2(100, 400));

			Assert.Single(swipes);
			// The counted swipe moves from y 100 to y 400, which is reported as up.
			Assert.True(swipes[0].IsUp);
		}

		/// <summary>
		/// Queues a press, a move and an empty touch frame, then runs four frames so SwipeHandler
		/// completes the swipe.
		/// </summary>
		static void Swipe(Vector2 from, Vector2 to)
		{
			Input.QueueTouches(new Touch { position = from });
			Input.QueueTouches(new Touch { position = to });
			Input.QueueTouches();
			Engine.Run(4);
		}
	}
}
