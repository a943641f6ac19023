/*
 * These tests check how Criteria<T> chains conditions. An empty chain is met for any value, and
 * And and Or are applied in the order they were added, with no precedence between them. The swipe
 * criteria combine the same way through Or and Not.
 */
using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	public class CriteriaTests
	{
		class IsPositive : ICriterion<int> { public bool IsCriterionMet(int n) { return n > 0; } }
		class IsEven : ICriterion<int> { public bool IsCriterionMet(int n) { return n % 2 == 0; } }

		[Fact]
		public void CriteriaJoinInTheOrderAdded()
		{
			Assert.True(new Criteria<int>().IsCriterionMet(-1));

			// (met And positive) Or even: the wheel's bingoed check widened by the pathfinding one.
			Criteria<int> criteria = new Criteria<int>().And(new IsPositive());
			criteria.Or(new IsEven());

			Assert.True(criteria.IsCriterionMet(3));
			Assert.True(criteria.IsCriterionMet(-2));
			Assert.False(criteria.IsCriterionMet(-3));
		}

		[Fact]
		public void OnACardGridATouchCountsUnlessItIsAVerticalSwipe()
		{
			ICriterion<SwipeData> valid = new IsHorizontalSwipeCriterion().Or(new IsValidSwipeCriterion().Not());

			// The moves (3, 2) and (100, 10) each satisfy at least one branch of the Or. The move
			// (10, 100) satisfies neither.
			Assert.True(valid.IsCriterionMet(new SwipeData(Vector2.zero, Vector2.zero, new Vector2(3, 2))));
			Assert.True(valid.IsCriterionMet(new SwipeData(Vector2.zero, Vector2.zero, new Vector2(100, 10))));
			Assert.False(valid.IsCriterionMet(new SwipeData(Vector2.zero, Vector2.zero, new Vector2(10, 100))));
		}
	}
}
