/*
 * Checks a named object pool with a limit of one per key. The second add is refused, and the
 * pooled object comes back active under the new parent. The emptied pool then yields null. Clear
 * runs first so no object left from earlier use is in the pool.
 */
using Belsavel.Core;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class ObjectPoolTests
	{
		[Fact]
		public void RecycledObjectIsHandedOutAgainUnderTheNewParentUpToTheLimit()
		{
			Engine.Reset();
			IObjectPool pool = ObjectPoolFactory.GetObjectPool("tests");
			pool.Clear();
			var first = new GameObject("Ball");
			var second = new GameObject("Ball");
			var parent = new GameObject("Rack");

			Assert.True(pool.AddObject(first, "Ball", 1));
			Assert.False(pool.AddObject(second, "Ball", 1));
			GameObject reused = pool.InstantiateOnObject(parent, "Ball");

			Assert.Same(first, reused);
			Assert.True(reused.activeSelf);
			Assert.Same(parent.transform, reused.transform.parent);
			Assert.Null(pool.InstantiateObject("Ball"));
		}
	}
}
