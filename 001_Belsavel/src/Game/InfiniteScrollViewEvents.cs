/*
 * Serializable UnityEvent subclasses for infinite-scroll notifications, so they can be wired in
 * the Unity inspector: a float scroll delta, a two-int visible range, and an index with its
 * element.
 */
using System;
using UnityEngine;

namespace Belsavel.Game {
    public static class InfiniteScrollViewEvents {
        [Serializable]
        public class ScrollDeltaChange : UnityEngine.Events.UnityEvent<float> { }

        [Serializable]
        public class ScrollVisibleRange : UnityEngine.Events.UnityEvent<int, int> { }

        [Serializable]
        public class ScrollElementChange : UnityEngine.Events.UnityEvent<int, GameObject> { }
    }
}
