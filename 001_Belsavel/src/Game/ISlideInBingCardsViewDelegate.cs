namespace Belsavel.Game {
    using S8.Service;
    using S8.UI;
    using Belsavel.Game.Bingo;
    using UnityEngine;

    /// <summary>
    /// Fills the container with the bingo cards that slide in.
    /// </summary>
    public interface ISlideInBingCardsViewDelegate {
        void PresentSlideInBingoCards(GameObject bingoCardItemViewParentContainer);
    }
}
