/*
 * Lets the post-game reward view hand over containers for rewards and collectibles, animate chest
 * reward items from a start transform, and open the keys store, key and gem chests, collectible
 * and limited-time dialogs. Dialog openers take a success or close callback, and the limited-time
 * opener also returns a bool.
 */
using System;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
    public interface IPostGameRewardViewDelegate
    {
        void PresentRewardCollection(GameObject rewardContainer);
        void PresentCollectibleCollection(GameObject collectibleContainer);
        void HandlePostGameComplete();
        void HandleKeysMysteryChestShown();
        void AnimateBingoChestRewardItems(Transform startTransform);
        void AnimateMysteryChestRewardItems(Transform startTransform);

        void OpenKeysStoreDialog();
        void OpenKeyMysteryChests(Action successCallback);
        void OpenGemMysteryChests(Action successCallback);
        void OpenPostGameCollectibleDialog(Action closeCallback);
        bool OpenLimitedTimeDialog(Action closeCallback);
     }
}
