/*
 * WheelScrollLayout with 4 pages turns a quarter turn about x per page. OffsetOrderInLayerByChild
 * raises renderers' sorting order by their ancestors' sibling indices.
 */
using System.Reflection;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class WheelAndLayerTests
	{
		[Fact]
		public void NextPageTurnsTheWheelOnePageBackAboutItsXAxisAndSettles()
		{
			Engine.Reset();
			var host = new GameObject("Wheel");
			// Kept inactive so the page count is set before the component's Awake runs on
			// activation.
			host.SetActive(false);
			var wheel = host.AddComponent<WheelScrollLayout>();
			// The prefab's page count.
			typeof(WheelScrollLayout).GetField("_pageCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wheel, 4);
			host.SetActive(true);

			wheel.NextPage();
			// 300 frames give the turn time to settle.
			Engine.Run(300);

			// 4 pages give 360 / 4 = 90 degrees per page; the next page ends at -90 about x,
			// within half a degree.
			Assert.InRange(Quaternion.Angle(Quaternion.AngleAxis(-90f, Vector3.right), host.transform.localRotation), 0f, 0.5f);
		}

		[Fact]
		public void RenderersUnderAChildAreOrderedByItsSiblingIndex()
		{
			Engine.Reset();
			var parent = new GameObject("Cards").transform;
			new GameObject("First").transform.SetParent(parent);
			var third = new GameObject("Third").transform;
			new GameObject("Second").transform.SetParent(parent);
			// Third is parented after Second, so its sibling index is 2.
			third.SetParent(parent);
			var renderer = new GameObject("Glow").AddComponent<MeshRenderer>();
			renderer.transform.SetParent(third);
			renderer.sortingOrder = 1;

			OffsetOrderInLayerByChild.Apply(third, 10);
			OffsetOrderInLayerByChild.Apply(parent, 10);

			// 1, plus 10 x 0 for Glow as Third's first child, plus 10 x 2 for Third's index under
			// Cards, gives 21.
			Assert.Equal(21, renderer.sortingOrder);
		}
	}
}
