/*
 * Pressing the second button of a two-action message runs only that button's action, and the
 * post-dismiss callback follows once the view reports its dismissal.
 */
using System.Collections.Generic;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.UI
{
	public class MessageViewControllerTests
	{
		[Fact]
		public void EachButtonRunsItsOwnActionAndTheDismissCallbackFollows()
		{
			Engine.Reset();
			var calls = new List<string>();
			var controller = new MessageViewController("Exit?", "Leave the game?", "MessageTwoActionsDialog", "Cancel", "Exit",
				() => calls.Add("cancel"), () => calls.Add("exit"));
			controller.SetPostDismissCallback(() => calls.Add("dismissed"));

			controller.HandleSecondButtonPressed();
			controller.OnViewDismiss(new GameObject("MessageTwoActionsDialog"));

			Assert.Equal(new[] { "exit", "dismissed" }, calls);
		}
	}
}
