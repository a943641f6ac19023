using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine.UI;

namespace Belsavel.UI
{
	/// <summary>
	/// A button that clicks when the pointer is lifted; the shared criteria say which touches
	/// (judged as a swipe from press to release) count as a click, so a drag across cards does
	/// not press the buttons on them.
	/// </summary>
	public class PointerUpButton : Button
	{
		public static ICriterion<SwipeData> IsValidTouchCriteria = new Criteria<SwipeData>();
	}
}
