/*
 * Generates decoration nodes on a target from a prefab parent, signalling completion through a
 * callback.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IUI3DDecorationNodesGenerator
    {
        void GenerateNodes(GameObject targetObject, GameObject prefabParent, System.Action completionCallback);
    }
}
