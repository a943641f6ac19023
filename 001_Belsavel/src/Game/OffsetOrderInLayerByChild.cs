/*
 * Shifts the sortingOrder of every renderer under a transform by its sibling index times an
 * offset. A transform with no parent counts as index 0 and is not shifted.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game {
    public class OffsetOrderInLayerByChild {
        public OffsetOrderInLayerByChild() { }

        public static void Apply(Transform target, int offset) {
            var index = ChildIndex(target);
            var renderers = target.GetComponentsInChildren<Renderer>();
            foreach (var renderer in renderers) {
                // For example, index 2 with offset 10 adds 20. The change accumulates, so applying
                // it twice adds 40.
                renderer.sortingOrder += (index * offset);
            }
        }

        static int ChildIndex(Transform target) {
            if (target.parent == null) {
                return 0;
            }
            return target.parent.FindIndexOfChild(target);
        } 
    }
}
