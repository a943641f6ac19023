using System;
using System.Collections.Generic;
using Belsavel.UI;
using Xunit;

namespace Belsavel.Tests.Game3
{
	public class ImmediateViewTests
	{
		/// <summary>A view action that shows its view on every Process, as an action of the app's own may.</summary>
		class ShowAction : IPresentationAction
		{
			readonly Action _show;
			public ShowAction(Action show) { _show = show; }
			public int Priority { get { return 0; } }
			public float BackgroundDelay { get { return 0f; } }
			public Action PresentationAction { get { return _show; } }
			public void Process() { _show(); }
			public bool ShouldPushAction(IViewPresentationManager viewPresentationManager) { return true; }
			public int CompareTo(IPresentationAction other) { return Priority.CompareTo(other.Priority); }
			public bool Equals(IPresentationAction other) { return ReferenceEquals(this, other); }
		}

		[Fact]
		public void AnImmediateViewShowsOverTheOneShowingOnceAndHoldsTheQueueUntilItIsRemoved()
		{
			Engine.Reset();
			var shown = new List<string>();
			var settings = new PresentViewRequest(() => shown.Add("settings"), ViewPresentation.Immediate);
			var help = new PresentViewRequest(new ShowAction(() => shown.Add("help")), ViewPresentation.Immediate);
			var quest = new PresentViewRequest(() => shown.Add("quest complete"), ViewPresentation.Background);

			settings.Push();
			help.Push();
			quest.Push();
			settings.Remove();
			Assert.Equal(new[] { "settings", "help" }, shown);

			help.Remove();
			Assert.Equal(new[] { "settings", "help", "quest complete" }, shown);
			quest.Remove();
			Assert.False(ViewPresentationManager.Instance.IsPresenting());
		}
	}
}
