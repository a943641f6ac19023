/*
 * Lets the wheel view pass a swipe invalidator and a collection container with tab prefab name,
 * and report swipe updates and swipe cycle ends.
 */
using Belsavel.InputHandling;
using UnityEngine;
namespace Belsavel.Game {
	public interface IWheelViewDelegate {
		void PresentSwipeInvalidator(SwipeRectExclusiveAfterTouchInvalidator invalidator);
		void PresentCollectionViewController(GameObject container, string tabPrefabName);
		void HandleSwipeUpdate(SwipeData data);
	    void HandleSwipeEndCycle(SwipeData data);
	}
}
