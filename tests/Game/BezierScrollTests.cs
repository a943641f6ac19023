/*
 * Checks that a BezierScrollView over 4 children, configured for 10 elements, centers the next and
 * previous elements and wraps. From element 0, next centers 1, previous centers 0, and previous
 * again centers 9. The reel is built inactive so its components enable only once the children and
 * the curve are in place.
 */
using System.Collections.Generic;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class BezierScrollTests
	{
		[Fact]
		public void PagingCentersTheNextElementAndWrapsAroundTheListThroughFewerChildren()
		{
			Engine.Reset();
			var reel = new GameObject("Reel");
			reel.SetActive(false);
			for (int i = 0; i < 4; i++)
				new GameObject("Symbol" + i).transform.SetParent(reel.transform, false);
			reel.AddComponent<Belsavel.Core.BezierCurve>();
			BezierScrollView scroll = reel.AddComponent<BezierScrollView>();
			reel.SetActive(true);
			var centered = new List<int>();
			scroll.OnElementCentered.AddListener((index, element) => centered.Add(index));
			scroll.Configure(10);

			scroll.NextPage();
			Engine.Run(120);
			scroll.PrevPage();
			Engine.Run(120);
			scroll.PrevPage();
			Engine.Run(120);

			Assert.Equal(new[] { 1, 0, 9 }, centered);
		}
	}
}
