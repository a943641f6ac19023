/*
 * On Configure, passes its own GameObject to the delegate to serve as the parent for the slide-in
 * card items.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
    public class SlideInBingoCardsView : MonoBehaviour, IConfigurable<ISlideInBingCardsViewDelegate>
    {
        public void Configure(ISlideInBingCardsViewDelegate slideInBingoCardsViewDelegate)
        {
            slideInBingoCardsViewDelegate.PresentSlideInBingoCards(this.gameObject);
        }
    }
}
