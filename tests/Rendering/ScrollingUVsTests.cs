/*
 * Checks that a ScrollingUVs on a parent object moves the main texture offset of a renderer on its
 * child. The offset starts at the given origin and moves by speed times elapsed time, with each
 * coordinate wrapped into the range 0 to 1.
 */
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Rendering
{
	public class ScrollingUVsTests
	{
		[Fact]
		public void TheTextureOffsetScrollsFromItsOriginAtItsSpeedAndWrapsWithinOne()
		{
			Engine.Reset();
			var water = new GameObject("water");
			// The parent stays inactive until origin and speed are set, so the component starts
			// with these values.
			water.SetActive(false);
			var ripples = new GameObject("ripples");
			ripples.transform.SetParent(water.transform, false);
			Renderer renderer = ripples.AddComponent<MeshRenderer>();
			renderer.sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
			ScrollingUVs scrolling = water.AddComponent<ScrollingUVs>();
			scrolling.origin = new Vector2(0.9f, 0.5f);
			scrolling.speed = new Vector2(0.5f, -0.25f);
			water.SetActive(true);

			Engine.Run(1, 0.5f);

			// Renderer.materials returns the renderer's own material instances rather than the
			// shared material assigned above.
			Vector2 offset = renderer.materials[0].mainTextureOffset;
			// After 0.5 s, x = 0.9 + 0.5 × 0.5 = 1.15, which wraps to 0.15; y = 0.5 − 0.25 × 0.5 =
			// 0.375.
			Assert.Equal(0.15f, offset.x, 4);
			Assert.Equal(0.375f, offset.y, 4);
		}
	}
}
