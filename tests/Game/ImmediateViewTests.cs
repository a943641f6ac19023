/*
 * Pushes two Immediate requests and one Background request. The second Immediate view shows over
 * the first as soon as it is pushed. The Background one waits until every Immediate view is
 * removed, even though the first was removed earlier.
 */
using System.Collections.Generic;
using Belsavel.Tests.Framework;
using Belsavel.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class ImmediateViewTests
	{
		[Fact]
		public void AnImmediateViewShowsOverTheOneShowingOnceAndHoldsTheQueueUntilItIsRemoved()
		{
			Engine.Reset();
			var shown = new List<string>();
			var settings = new PresentViewRequest(() => shown.Add("settings"), ViewPresentation.Immediate);
			var help = new PresentViewRequest(new ShowAction(() => shown.Add("help"), 0), ViewPresentation.Immediate);
			var quest = new PresentViewRequest(() => shown.Add("quest complete"), ViewPresentation.Background);

			settings.Push();
			help.Push();
			quest.Push();
			// Removing settings shows nothing new: help is still up and the quest waits behind it.
			settings.Remove();
			Assert.Equal(new[] { "settings", "help" }, shown);

			help.Remove();
			Assert.Equal(new[] { "settings", "help", "quest complete" }, shown);
			quest.Remove();
			// Once all three are removed, nothing is presenting.
			Assert.False(ViewPresentationManager.Instance.IsPresenting());
		}
	}
}
