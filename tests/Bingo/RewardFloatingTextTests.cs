/*
 * A reward item carrying PostGameRewardItemView and an Animator is created, and the scaling
 * state's enter and exit are called on it by hand. The test checks that exactly one following text
 * appears under the main canvas, reads "+" and the animator's AnimateAmount, and targets the item.
 * After 40 more frames that text must be gone.
 */
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// A post-game reward item ending its scaling animation: "+amount" floats over the item for a
	/// moment.
	/// </summary>
	public class RewardFloatingTextTests
	{
		[Fact]
		public void ScaledRewardShowsItsAmountOverTheItemThenTheTextGoes()
		{
			Engine.Reset();
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			var item = new GameObject("RewardItem");
			item.AddComponent<PostGameRewardItemView>();
			Animator animator = item.AddComponent<Animator>();
			// AnimateAmount 5 is the value that should show up as "+5".
			animator.SetInteger("AnimateAmount", 5);
			var state = ScriptableObject.CreateInstance<PostGameRewardItemScalingState>();

			state.OnStateEnter(animator, new AnimatorStateInfo(), 0);
			state.OnStateExit(animator, new AnimatorStateInfo(), 0);
			Engine.Run(3);

			FollowRectTransformUIObject text = Assert.Single(canvas.GetComponentsInChildren<FollowRectTransformUIObject>());
			Assert.Equal("+5", text.GetComponent<FontController>().text);
			// The floating text follows the item's own transform, not a copy or a parent.
			Assert.Same(item.transform, text.TargetTransform);

			Engine.Run(40);
			Assert.Empty(canvas.GetComponentsInChildren<FollowRectTransformUIObject>());
		}
	}
}
