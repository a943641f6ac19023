/*
 * Checks two undoable game actions against a reset Engine. Highlighting one transform twice must
 * leave a single arrow configured by the later action, and undoing must remove only that arrow.
 * Setting canvas group properties must change only the values given and add a group where none
 * exists, and undoing must restore or remove the groups. Each Undo is followed by one Engine.Run
 * frame before the removal is checked.
 */
using Belsavel.Actions;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Actions
{
	public class GameActionTests
	{
		[Fact]
		public void HighlightingATransformTwiceConfiguresOneArrowAndUndoRemovesOnlyTheArrow()
		{
			Engine.Reset();
			var target = new GameObject("meter");
			var first = new GameActionHighlightTransform(target.transform, false, 0f, Direction.Down);
			var second = new GameActionHighlightTransform(target.transform, true, 2f, Direction.LEFT, new Vector3(0f, 5f, 0f));

			first.Execute();
			second.Execute();

			// Assert.Single shows that the second Execute reconfigured the arrow the first one
			// added instead of adding another, so every value read below comes from the second
			// action.
			BouncingArrowBehaviour arrow = Assert.Single(target.GetComponents<BouncingArrowBehaviour>());
			Assert.Equal(Direction.LEFT, arrow.Direction);
			Assert.Equal(2f, arrow.AutomaticDismissDuration);
			Assert.True(arrow.DismissOnAnyTouch);
			Assert.Equal(new Vector3(0f, 5f, 0f), arrow.Offset);

			second.Undo();
			Engine.Run(1);
			Assert.Empty(target.GetComponents<BouncingArrowBehaviour>());
			// The GameObject still exists, so Undo removed only the arrow component.
			Assert.True(target != null);
		}

		[Fact]
		public void CanvasGroupPropertiesAreSetOnlyWhereGivenAndUndoRestoresOrRemovesTheGroup()
		{
			Engine.Reset();
			var panel = new GameObject("panel");
			CanvasGroup own = panel.AddComponent<CanvasGroup>();
			own.alpha = 0.5f;
			own.interactable = true;
			own.blocksRaycasts = false;
			var button = new GameObject("button");
			// The null entry must be skipped: the panel and the button both get their values.
			var action = new GameActionSetCanvasGroupProperties(new[] { panel, null, button });
			// blocksRaycasts is never set, so the panel keeps its false and the group added to the
			// button keeps true, as the asserts below expect.
			action.alpha = 0f;
			action.interactable = false;

			action.Execute();

			Assert.Equal(0f, own.alpha);
			Assert.False(own.interactable);
			Assert.False(own.blocksRaycasts);
			CanvasGroup added = button.GetComponent<CanvasGroup>();
			Assert.Equal(0f, added.alpha);
			Assert.True(added.blocksRaycasts);

			action.Undo();
			Engine.Run(1);

			// Assert.Same shows that Undo keeps the panel's own group and puts back its earlier
			// values, 0.5 and true, while the group Execute added to the button is removed.
			Assert.Same(own, panel.GetComponent<CanvasGroup>());
			Assert.Equal(0.5f, own.alpha);
			Assert.True(own.interactable);
			Assert.False(own.blocksRaycasts);
			Assert.True(button.GetComponent<CanvasGroup>() == null);
		}
	}
}
