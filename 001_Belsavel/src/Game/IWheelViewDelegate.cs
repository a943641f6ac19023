/*
 * Callbacks through which a wheel view hands its controller a swipe invalidator, its tab
 * container, swipe progress and tab taps.
 */
using UnityEngine;
using Belsavel.InputHandling;

namespace Belsavel.Game
{
  public interface IWheelViewDelegate
  {
    void PresentSwipeInvalidator(SwipeRectExclusiveAfterTouchInvalidator invalidator);
    void PresentCollectionViewController(GameObject container, string tabPrefabName);

    void HandleSwipeUpdate(SwipeData data);
    void HandleSwipeEndCycle(SwipeData data);

    void HandleTabTapped(int cardIndex);
  }
}
