/*
 * Checks that flying reward objects launched by FlyingObjectViewController travel from start to
 * target one after another, spaced by the configured delay, and are removed once they arrive. The
 * test resets the engine and makes a main view manager for them to be placed under.
 */
using System.Linq;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Slots
{
	public class RewardDooberTests
	{
		[Fact]
		public void EachDooberFliesFromTheWinningRowToTheTargetOneAfterTheOtherAndGoesAway()
		{
			Engine.Reset();
			var manager = new GameObject("MainCanvas").AddComponent<ViewManager>();
			manager.isMainViewManager = true;
			var config = new FlyingObject.FlyingObjectConfig
			{
				startWorldPosition = new Vector3(0, 0, 0),
				targetWorldPosition = new Vector3(10, 0, 0),
				prefabName = "SlotRewardItem",
				count = 3,
				delay = 0.2f,
			};

			FlyingObjectViewController.Present(new FlyingObjectViewController(config));
			// 10 frames of 0.05 s are 0.5 s. With a 0.2 s delay the three left at 0, 0.2 and 0.4
			// s, so the first is furthest along but has not yet reached x = 10.
			Engine.Run(10, 0.05f);

			var doobers = manager.GetComponentsInChildren<FlyingObject>();
			Assert.Equal(3, doobers.Length);
			var xs = doobers.Select(d => d.transform.position.x).ToArray();
			Assert.True(xs[0] > xs[1] && xs[1] > xs[2] && xs[0] < 10);

			// One more second lets the last object finish its flight and be removed.
			Engine.Run(20, 0.05f);

			Assert.Empty(manager.GetComponentsInChildren<FlyingObject>());
		}
	}
}
