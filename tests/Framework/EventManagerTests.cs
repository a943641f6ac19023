/*
 * Checks that EventManager delivers an event only to listeners of its type, and only while they
 * are attached. Of three broadcasts, only the TotalDaubEvent sent while attached reaches the
 * counter, which records its count of 3.
 */
using System.Collections.Generic;
using Belsavel.Events;
using Belsavel.Game;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class EventManagerTests
	{
		class DaubCounter : IEventListener<TotalDaubEvent>
		{
			public readonly List<int> counts = new List<int>();
			public void AttachToEvents() { EventManager.AttachListener(this); }
			public void DetachFromEvents() { EventManager.DetachListener(this); }
			public void OnEventReceived(TotalDaubEvent eventReceived) { counts.Add(eventReceived.Count); }
		}

		[Fact]
		public void AttachedListenerHearsItsEventTypeUntilDetached()
		{
			var listener = new DaubCounter();

			listener.AttachToEvents();
			EventManager.Broadcast(new TotalDaubEvent(3, 7));
			EventManager.Broadcast(new object());
			listener.DetachFromEvents();
			EventManager.Broadcast(new TotalDaubEvent(5, 7));

			Assert.Equal(new[] { 3 }, listener.counts);
		}
	}
}
