/*
 * Checks the order in which ViewPresentationManager shows queued views. An Immediate request shows
 * at once, and Background ones wait, with higher priority going first among the waiting ones. The
 * wheel's exclusive action lets swipes through only while no view request waits behind it.
 */
using System.Collections.Generic;
using Belsavel.InputHandling;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class ViewPresentationOrderTests
	{
		[Fact]
		public void AHigherPriorityViewGoesAheadOfTheWaitingOnesButNotOfTheOneShowing()
		{
			Engine.Reset();
			var shown = new List<string>();
			var showing = new PresentViewRequest(() => shown.Add("daily bonus"), ViewPresentation.Immediate);
			var waiting = new PresentViewRequest(() => shown.Add("level up"), ViewPresentation.Background);
			var urgent = new PresentViewRequest(new ShowAction(() => shown.Add("connection lost"), 1), ViewPresentation.Background);

			showing.Push();
			waiting.Push();
			urgent.Push();
			showing.Remove();
			// Removing the showing view presents the urgent one, with priority 1, ahead of the
			// earlier-pushed waiting one; removing that then presents level up.
			urgent.Remove();

			Assert.Equal(new[] { "daily bonus", "connection lost", "level up" }, shown);
			// Removed so the manager singleton holds no request for the next test.
			waiting.Remove();
		}

		[Fact]
		public void TheWheelTakesSwipesOnlyWhileNoOtherViewWaitsBehindIt()
		{
			Engine.Reset();
			var swipes = new List<SwipeData>();
			var wheel = new GameObject("Wheel");
			var invalidator = wheel.AddComponent<SwipeRectExclusiveAfterTouchInvalidator>();
			wheel.AddComponent<SwipeHandler>().SwipeEnded.AddListener(swipes.Add);
			// As WheelViewController.PresentSwipeInvalidator joins them.
			var swipeAction = new ExclusiveAfterViewAction();
			invalidator.ExclusiveAfterActionDelegate = swipeAction;
			ViewPresentationManager.Instance.Push(swipeAction, ViewPresentation.Immediate);
			bool dialogShown = false;
			var dialog = new PresentViewRequest(() => dialogShown = true, ViewPresentation.Background);

			Swipe();
			dialog.Push();
			Swipe();
			Assert.False(dialogShown);
			// The quest-complete blocker's empty action does not count as a view waiting.
			var blocker = new EmptyPresentationAction();
			ViewPresentationManager.Instance.Push(blocker, ViewPresentation.Immediate);
			dialog.Remove();
			Swipe();
			ViewPresentationManager.Instance.Remove(blocker);
			ViewPresentationManager.Instance.Remove(swipeAction);

			Assert.Equal(2, swipes.Count);
		}

		static void Swipe()
		{
			// A touch at (100,100), one at (100,400), then an empty touch frame to release; the
			// four frames let SwipeHandler finish the swipe.
			Input.QueueTouches(new Touch { position = new Vector2(100, 100) });
			Input.QueueTouches(new Touch { position = new Vector2(100, 400) });
			Input.QueueTouches();
			Engine.Run(4);
		}
	}
}
