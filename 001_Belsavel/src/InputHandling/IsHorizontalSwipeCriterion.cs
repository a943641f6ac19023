using Belsavel.Core;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Met by a swipe that moved mainly left or right.
	/// </summary>
	public class IsHorizontalSwipeCriterion : ICriterion<SwipeData>
	{
		public bool IsCriterionMet(SwipeData swipe)
		{
			return swipe.IsLeft || swipe.IsRight;
		}
	}
}
