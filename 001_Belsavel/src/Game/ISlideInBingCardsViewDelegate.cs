/*
 * Fills the parent container with slide-in bingo card item views.
 */
namespace Belsavel.Game {
    using Belsavel.Game.Bingo;
    using UnityEngine;

    public interface ISlideInBingCardsViewDelegate {
        void PresentSlideInBingoCards(GameObject bingoCardItemViewParentContainer);
    }
}
