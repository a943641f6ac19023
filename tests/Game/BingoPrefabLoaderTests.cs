/*
 * Checks that BingoPrefabLoader hands out an object already in the default pool under its key,
 * reparented to the given parent after one frame.
 */
using Belsavel.Core;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class BingoPrefabLoaderTests
	{
		[Fact]
		public void PooledPrefabComesBackAtOnceUnderTheParent()
		{
			Engine.Reset();
			var ball = new GameObject("BingoBallCalledView");
			ObjectPoolFactory.GetObjectPool().AddObject(ball, "BingoBallCalledView", 5);
			var train = new GameObject("BallTrain");
			GameObject loaded = null;

			BingoPrefabLoader.InstantiateObject("BingoBallCalledView", train, obj => loaded = obj);
			Engine.Run(1);

			Assert.Same(ball, loaded);
			Assert.Same(train.transform, loaded.transform.parent);
		}
	}
}
