/*
 * Checks how a limited-time event completion view action behaves in the view presentation queue.
 * One waiting behind another view is dropped when a bingo game begins, while one already shown
 * stays until it is removed by its ShowView.
 */
using System.Collections.Generic;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.UI;
using Belsavel.UI;
using Xunit;

namespace Belsavel.Tests.LimitedTimeEvents
{
	public class CompleteViewActionTests
	{
		/// <summary>Stands in for a completion dialog controller: its ShowView is what gets queued.</summary>
		class Dialog
		{
			readonly List<string> _shown;
			readonly string _name;
			public Dialog(List<string> shown, string name) { _shown = shown; _name = name; }
			public void ShowView() { _shown.Add(_name); }
		}

		/// <summary>
		/// Queues the dialog's ShowView, wrapped in the completion action, in the background.
		/// </summary>
		static void Present(Dialog dialog)
		{
			ViewPresentationManager.Instance.Push(new LimitedTimeEventsPresentCompleteViewAction<Dialog>(dialog.ShowView), ViewPresentation.Background);
		}

		[Fact]
		public void AWaitingCompletionDialogIsDroppedWhenAGameBeginsAndAShownOneLeavesTheQueueByItsShowView()
		{
			Engine.Reset();
			var shown = new List<string>();
			var other = new Dialog(shown, "other");
			// Presented immediately, the other view shows at once and keeps the completion action
			// waiting.
			ViewPresentationManager.Instance.Push(other.ShowView, ViewPresentation.Immediate);
			Present(new Dialog(shown, "dropped"));

			// The game start drops the waiting action, so removing the other view shows nothing
			// more.
			EventManager.Broadcast(new BingoGameBeginEvent());
			ViewPresentationManager.Instance.Remove(other.ShowView);

			Assert.Equal(new[] { "other" }, shown);
			var complete = new Dialog(shown, "complete");
			Present(complete);
			// Complete is already shown, so the game start leaves it in place. Remove with a new
			// delegate to the same instance's ShowView still matches, since delegates compare by
			// target and method, and the queue empties.
			EventManager.Broadcast(new BingoGameBeginEvent());
			ViewPresentationManager.Instance.Remove(complete.ShowView);
			Assert.Equal(new[] { "other", "complete" }, shown);
			Assert.False(ViewPresentationManager.Instance.IsPresenting());
		}
	}
}
