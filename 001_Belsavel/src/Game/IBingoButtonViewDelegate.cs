/*
 * Handles bingo button clicks and is told when a view's transform is dirty.
 */
namespace Belsavel.Game {
    using Belsavel.Game.Bingo;
    using UnityEngine;

    public interface IBingoButtonViewDelegate {
		void HandleBingoClicked();
		void DirtyTransform(Transform view);
    }
}
