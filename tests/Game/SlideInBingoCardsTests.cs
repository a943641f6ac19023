/*
 * Instantiates the asset manager prefab and runs its pre-login init so the card views can load. It
 * then presents three slide-in cards for a room with a given card image and checks they draw in
 * creation order. The done event must fire only when the last card reports landing, and Dismiss
 * removes the view. Engine is reset before and after, even on failure.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class SlideInBingoCardsTests
	{
		[Fact]
		public void TheGroupSlidesInItsCardsAndOnlyTheLastCardsLandingEndsIt()
		{
			Engine.Reset();
			try
			{
				ProtobufInit.Initialize();
				Object.Instantiate(Resources.Load<GameObject>("Prefabs/Initialization/Managers/PreLoginInit/AssetManager"));
				// The pre-login init reads the shipped asset manifests, which the card views load by.
				AssetManager.Instance.InitializeBeforeLogin();
				var parent = new GameObject("Cards");
				var slideIn = new SlideInBingoCardsViewController(parent, 3, new Room(new RoomMessage { gamecardImage = "gamecard_blue" }));
				int done = 0;
				// Counts firings, so firing twice would show as 2.
				slideIn.SlideInBingoCardsAnimationDone += () => done++;

				slideIn.Present();
				Engine.Run(3);
				SlideInBingoCardItemView[] cards = parent.GetComponentsInChildren<SlideInBingoCardItemView>();
				Assert.Equal(3, cards.Length);
				// Sorting orders follow creation order, so each later card draws over the one
				// before.
				Assert.Equal(new[] { 0, 1, 2 }, cards.Select(card => card.transform.Find("Background").GetComponent<MeshRenderer>().sortingOrder));

				// Each card's slide-in animation tells when the card has landed.
				cards[0].OnBingoCardSlideInFinished();
				cards[1].OnBingoCardSlideInFinished();
				// Two of three cards landed: no event yet.
				Assert.Equal(0, done);
				cards[2].OnBingoCardSlideInFinished();
				Assert.Equal(1, done);

				slideIn.Dismiss();
				// Dismiss leaves no SlideInBingoCardsView under the parent.
				Assert.Empty(parent.GetComponentsInChildren<SlideInBingoCardsView>());
			}
			finally
			{
				Engine.Reset();
			}
		}
	}
}
