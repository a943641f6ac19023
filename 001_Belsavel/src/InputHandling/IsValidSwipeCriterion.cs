using Belsavel.Core;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Met by a move long enough to be a swipe rather than a tap.
	/// </summary>
	public class IsValidSwipeCriterion : ICriterion<SwipeData>
	{
		public bool IsCriterionMet(SwipeData swipe)
		{
			return swipe.Direction != SwipeDirection.None;
		}
	}
}
