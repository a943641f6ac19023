/*
 * Checks that passing the held view again keeps it, while a different view passed afterwards is
 * destroyed and the held one stays.
 */
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.UI
{
	public class UniqueChildViewHolderTests
	{
		class Holder : UniqueChildViewHolder
		{
		}

		[Fact]
		public void TheHeldViewPassedAgainIsKeptAndAnotherViewIsDestroyed()
		{
			Engine.Reset();
			var holder = new GameObject("holder").AddComponent<Holder>();
			var held = new GameObject("held");
			var other = new GameObject("other");

			holder.UpdateUniqueView(held);
			holder.UpdateUniqueView(held);
			holder.UpdateUniqueView(other);
			Engine.Run(1);

			Assert.True(held != null);
			// Unity's overloaded equality makes a destroyed object compare equal to null.
			Assert.True(other == null);
			Assert.Same(held, holder.UniqueView);
		}
	}
}
