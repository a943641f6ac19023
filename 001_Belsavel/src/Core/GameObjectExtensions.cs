/*
 * Extension helpers for Unity GameObjects: getting, adding and removing components (also by type
 * name), setting layers and renderer sorting, searching the transform hierarchy, and bulk
 * destruction. Two static buffers are shared by all calls and emptied by the methods that use
 * them, so those calls must not overlap: a node queue for the tag search and a StringBuilder for
 * path names. DestroyAllObjectsInScene uses the two recursive collectors to build the set of
 * objects it spares.
 */
using System;
using System.Text;
using System.Linq;
using Belsavel.Core;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.LorreNo;

namespace Belsavel.Core
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// Queue for GetChildWithTag; that method clears it on both exits, so it is empty between
        /// calls.
        /// </summary>
        private static List<Transform> _nodes = new List<Transform>();
        /// <summary>
        /// Reused by GetFullName, which clears it at the start of each call.
        /// </summary>
        private static StringBuilder _fullNameStringBuilder = new StringBuilder();

        #region Component Getters/Setters

        /// <summary>
        /// Throws MissingComponentException instead of returning null.
        /// </summary>
        public static T GetRequiredComponent<T>(this GameObject gameObject)
        {
            var component = gameObject.GetComponent<T>();
            if (component == null)
            {
                throw new MissingComponentException("Trying to get missing component of type " + typeof(T).FullName);
            }
            return component;
        }

        /// <summary>
        /// GetComponentInChildren also checks the object itself before its descendants.
        /// </summary>
        public static T GetRequiredComponentInChildren<T>(this GameObject gameObject)
        {
            var component = gameObject.GetComponentInChildren<T>();
            if (component == null)
            {
                throw new MissingComponentException("Trying to get missing component in children of type " + typeof(T).FullName);
            }
            return component;
        }

        /// <summary>
        /// Object.Destroy is deferred to the end of the frame, so the component can still be found
        /// until then.
        /// </summary>
        public static void RemoveRequiredComponent<T>(this GameObject gameObject)
        {
            var component = gameObject.GetComponent<T>();
            if (component == null)
            {
                throw new MissingComponentException("Trying to remove missing component of type " + typeof(T).FullName);
            }
            else
            {
                UnityEngine.Object.Destroy(component as UnityEngine.Object);
            }
        }

        /// <summary>
        /// True means a component was found and queued for destruction, not that it is already
        /// gone; false means the object had none of type T.
        /// </summary>
        public static bool RemoveComponent<T>(this GameObject gameObject)
        {
            var component = gameObject.GetComponent<T>();
            if (component == null)
            {
                return false;
            }
            else
            {
                UnityEngine.Object.Destroy(component as UnityEngine.Object);
                return true;
            }
        }
        public static bool RemoveComponent(this GameObject gameObject, Type componentType)
        {
            var component = gameObject.GetComponent(componentType);
            if (component == null)
            {
                return false;
            }
            else
            {
                UnityEngine.Object.Destroy(component);
                return true;
            }
        }

        /// <summary>
        /// Returns an existing T unchanged and adds one only when GetComponent finds none.
        /// </summary>
        public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
        {
            var component = gameObject.GetComponent<T>();
            return (component != null) ? component : gameObject.AddComponent<T>();
        }
        public static Component GetOrAddComponent(this GameObject gameObject, Type type)
        {
            var component = gameObject.GetComponent(type);
            return (component != null) ? component : gameObject.AddComponent(type);
        }

        public static void AddComponentIfMissing<T>(this GameObject gameObject) where T : Component
        {
            if (!gameObject.HasComponent<T>())
            {
                gameObject.AddComponent<T>();
            }
        }

        /// <summary>
        /// The result matches the input index for index, with null where a name is null, unresolved
        /// or not a Component type.
        /// </summary>
        public static Component[] AddComponentsFromStringArray(this GameObject gameObject, string[] components)
        {
            Component[] result = new Component[components.Length];
            int i = 0;
            foreach (var component in components)
            {
                result[i] = gameObject.AddComponentFromString(component);
                i++;
            }
            return result;
        }
        /// <summary>
        /// Same layout as AddComponentsFromStringArray, but reuses components already present.
        /// </summary>
        public static Component[] GetOrAddComponentsFromStringArray(this GameObject gameObject, string[] components)
        {
            Component[] result = new Component[components.Length];
            int i = 0;
            foreach (var component in components)
            {
                result[i] = gameObject.GetOrAddComponentFromString(component);
                i++;
            }
            return result;
        }

        /// <returns>The added component</returns>
        public static Component AddComponentFromString(this GameObject gameObject, string componentName)
        {
            if (componentName == null) { return null; }

            // Type.GetType resolves a bare name only for types in the calling assembly or
            // mscorlib; others need an assembly-qualified name, or the result is null.
            var type = Type.GetType(componentName);
            // Rejects names of non-component types such as System.String, returning null instead
            // of calling AddComponent.
            if (type != null && typeof(Component).IsAssignableFrom(type))
            {
                return gameObject.AddComponent(type);
            }
            return null;
        }

        /// <returns>The added component</returns>
        public static Component GetOrAddComponentFromString(this GameObject gameObject, string componentName)
        {
            if (componentName == null) { return null; }

            var type = Type.GetType(componentName);
            if (type != null && typeof(Component).IsAssignableFrom(type))
            {
                var component = gameObject.GetComponent(type);
                return (component != null) ? component : gameObject.AddComponent(type);
            }
            return null;
        }

        /// <summary>
        /// Checks this object only, not its children.
        /// </summary>
        public static bool HasComponent<T>(this GameObject gameObject) where T : Component
        {
            return gameObject.GetComponent<T>() != null;
        }
        #endregion

        #region Rendering

        public static void SetLayerByName(this GameObject gameObject, string layerName)
        {
            var layerNumber = LayerMask.NameToLayer(layerName);
            gameObject.layer = layerNumber;
        }

        /// <summary>
        /// Depth-first. An object whose current layer is in excludeLayers returns before its
        /// children are visited, so its whole subtree keeps its layers; e.g. with exclude {5}, a
        /// child on layer 5 and all its descendants are left as they are.
        /// </summary>
        public static void SetLayerRecursively(this GameObject gameObject, int layerNumber, HashSet<int> excludeLayers = null)
        {
            if (excludeLayers != null && excludeLayers.Contains(gameObject.layer))
            {
                return;
            }
            gameObject.layer = layerNumber;
            for (int i = 0; i < gameObject.transform.childCount; ++i)
            {
                var child = gameObject.transform.GetChild(i);
                child.gameObject.SetLayerRecursively(layerNumber, excludeLayers);
            }
        }

        public static void SetLayerRecursively(this GameObject gameObject, string layerName = "Default", HashSet<int> excludeLayers = null)
        {
            var layerNumber = LayerMask.NameToLayer(layerName);
            gameObject.SetLayerRecursively(layerNumber, excludeLayers);
        }

        public static void SetSortingLayerInChildren(this GameObject gameObject, string sortingLayerName = "Default")
        {
            // True includes renderers on inactive objects; the two sorting-order methods below
            // skip them.
            var renderers = gameObject.GetComponentsInChildren<Renderer>(true);
            foreach (var renderer in renderers)
            {
                renderer.sortingLayerName = sortingLayerName;
            }
        }

        /// <summary>
        /// The range is inclusive and its defaults cover every int; e.g. offset 10, range 0 to 5,
        /// orders 3 and 7 become 13 and 7.
        /// </summary>
        public static void OffsetRenderersSortingOrderInRange(this GameObject gameObject, int offset, int startRangeValue = int.MinValue, int endRangeValue = int.MaxValue)
        {
            var renderers = gameObject.GetComponentsInChildren<Renderer>();
            foreach (var renderer in renderers)
            {
                if (renderer.sortingOrder >= startRangeValue && renderer.sortingOrder <= endRangeValue)
                {
                    renderer.sortingOrder += offset;
                }
            }
        }

        public static void SetRenderersSortingOrderInRange(this GameObject gameObject, int order, int startRangeValue = int.MinValue, int endRangeValue = int.MaxValue)
        {
            Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
            foreach (var renderer in renderers)
            {
                if (renderer.sortingOrder >= startRangeValue && renderer.sortingOrder <= endRangeValue)
                {
                    renderer.sortingOrder = order;
                }
            }
        }

        #endregion
        #region Transform

        /// <returns> searches from the given object down the hierarchy for the FIRST object with the given tag.
        /// </returns>
        public static GameObject GetChildWithTag(this GameObject gameObject, string tag)
        {
            // Breadth-first: the root, then its children, then grandchildren, so the shallowest
            // match wins, and at equal depth the earliest sibling wins.
            _nodes.Add(gameObject.transform);

            while (_nodes.Count > 0)
            {
                var current = _nodes[0];
                // Taking from the front and appending children at the end makes the list a FIFO
                // queue.
                _nodes.RemoveAt(0);

                if (current.gameObject.CompareTag(tag))
                {
                    // Clears the shared queue before returning.
                    _nodes.Clear();
                    return current.gameObject;
                }

                for (int i = 0; i < current.childCount; i++)
                {
                    _nodes.Add(current.GetChild(i));
                }
            }
            _nodes.Clear();
            return null;
        }

        /// <summary>
        /// Direct children only; the object itself and grandchildren are not checked.
        /// </summary>
        public static T[] GetComponentsInImmediateChildren<T>(this GameObject gameObject) where T : Component
        {
            var components = new List<T>();

            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                var child = gameObject.transform.GetChild(i);
                var childComponent = child.GetComponent<T>();
                if (childComponent != null)
                {
                    components.Add(childComponent);
                }
            }

            return components.ToArray();
        }

        #endregion
        #region Destroy

        /// <summary>
        /// Destroys every active GameObject except three groups: the current camera with its
        /// ancestors, a fixed list of named objects with their descendants, and the coroutine
        /// manager with its ancestors. Ancestors are kept because destroying a parent also destroys
        /// its children.
        /// </summary>
        public static void DestroyAllObjectsInScene()
        {
            var gameObjectsToKeep = new HashSet<GameObject>();

            if (Camera.current != null && Camera.current.gameObject != null)
            {
                Camera.current.gameObject.RecursivelyAddAllParentGameObjects(gameObjectsToKeep);
            }

            var importantObjectNames = new List<string>
            {
                "UnityFacebookSDKPlugin",
                "prime[31]",
                "PlayGames_QueueRunner",
                "InGameDebugMenuListener",
                "DownloadManager"
            };
            for (int i = 0; i < importantObjectNames.Count; ++i)
            {
                var obj = GameObject.Find(importantObjectNames[i]);
                if (obj != null)
                {
                    // Only the named object and its descendants are added; a parent outside the
                    // kept set would still be destroyed and take it along.
                    obj.RecursivelyAddAllChildGameObjects(gameObjectsToKeep);
                }
            }

            var coroutineHelper = CoroutineHelper.CoroutineManager.Instance;
            coroutineHelper.gameObject.RecursivelyAddAllParentGameObjects(gameObjectsToKeep);
            // Its coroutines are stopped even though its object survives.
            coroutineHelper.StopAllCoroutines();

            // FindObjectsOfType returns active objects only; inactive ones go only if a destroyed
            // ancestor takes them.
            var currentObjects = GameObject.FindObjectsOfType<GameObject>();
            for (int i = 0; i < currentObjects.Length; ++i)
            {
                var obj = currentObjects[i];
                if (!gameObjectsToKeep.Contains(obj))
                {
                    // Destroy is deferred to the end of the frame, so a parent and its child can
                    // both be passed to it in this loop.
                    GameObject.Destroy(obj);
                }
            }
        }

        /// <summary>
        /// Adds the object before its descendants, collecting the whole subtree.
        /// </summary>
        public static void RecursivelyAddAllChildGameObjects(this GameObject gameObject, ICollection<GameObject> gameObjectList)
        {
            gameObjectList.Add(gameObject);
            for (int i = 0; i < gameObject.transform.childCount; ++i)
            {
                var child = gameObject.transform.GetChild(i);
                child.gameObject.RecursivelyAddAllChildGameObjects(gameObjectList);
            }
        }

        /// <summary>
        /// Adds the object and each ancestor up to the root; descendants are not included.
        /// </summary>
        public static void RecursivelyAddAllParentGameObjects(this GameObject gameObject, ICollection<GameObject> gameObjectList)
        {
            gameObjectList.Add(gameObject);
            var parent = gameObject.transform.parent;
            if (parent != null)
            {
                parent.gameObject.RecursivelyAddAllParentGameObjects(gameObjectList);
            }
        }

        /// <summary>
        /// Runs from the last child down so that, when immediate removes a child at once, the
        /// indices still to be visited do not shift.
        /// </summary>
        public static void DestroyAllChildren(this GameObject gameObject, bool immediate = false)
        {
            for (int i = gameObject.transform.childCount - 1; i >= 0; i--)
            {
                var child = gameObject.transform.GetChild(i).gameObject;
                if (immediate)
                    GameObject.DestroyImmediate(child);
                else
                    GameObject.Destroy(child);
            }
        }

        /// <summary>
        /// Affects this object only; Transform, renderers and other non-MonoBehaviour components
        /// stay.
        /// </summary>
        public static void DestroyAllMonobehaviours(this GameObject gameObject)
        {
            foreach (var script in gameObject.GetComponents(typeof(MonoBehaviour)))
            {
                UnityEngine.Object.Destroy(script as MonoBehaviour);
            }
        }

        #endregion

        #region Find
        
        public static GameObject FindRecursively(this GameObject self, string name)
        {
            var found = self.transform.FindRecursively(name);
            return found != null ? found.gameObject : null;
        }

        /// <summary>
        /// Looks for an active object named like the prefab, then like a default Unity clone (name
        /// plus "(Clone)"), and instantiates only when both fail; a clone made here is found by the
        /// second lookup next time.
        /// </summary>
        public static GameObject FindOrInstantiate(this GameObject prefab)
        {
            var g = GameObject.Find(prefab.name);
            if (g == null)
            {
                g = GameObject.Find(prefab.name + "(Clone)");
            }

            if (g == null)
            {
                g = GameObject.Instantiate(prefab);
            }

            return g;
        }

        /// <summary>
        /// Not an extension method. Lists every descendant but not the root, each child's
        /// descendants before the child; e.g. A with child B whose child is C gives [C, B].
        /// </summary>
        public static List<GameObject> GetAllChildrenRecursive(GameObject gameObject)
        {
            var gameObjectsList = new List<GameObject>();

            IEnumerator itr = gameObject.transform.GetEnumerator();
            while (itr.MoveNext())
            {
                var childTransform = itr.Current as Transform;
                if (childTransform.childCount > 0)
                {
                    gameObjectsList.AddRange(GetAllChildrenRecursive(childTransform.gameObject));
                }

                gameObjectsList.Add(childTransform.gameObject);
            }

            return gameObjectsList;
        }

        /// <summary>
        /// Lazy and shallow: yields direct children when the caller iterates.
        /// </summary>
        public static IEnumerable<GameObject> GetChildren(this GameObject gameObject)
        {
            IEnumerator itr = gameObject.transform.GetEnumerator();
            while (itr.MoveNext())
            {
                yield return (itr.Current as Transform).gameObject;
            }
        }

        #endregion

        #region Misc
        /// <summary>
        /// Prepends each ancestor's name; e.g. Leaf under Child under Root gives "Root/Child/Leaf".
        /// </summary>
        public static string GetFullName(this GameObject gameObject)
        {
            _fullNameStringBuilder.Clear();
            _fullNameStringBuilder.Append(gameObject.name);

            while (gameObject.transform.parent != null)
            {
                gameObject = gameObject.transform.parent.gameObject;
                // The separator is inserted first and the name in front of it, so each pair adds
                // "Name/".
                _fullNameStringBuilder.Insert(0, "/");
                _fullNameStringBuilder.Insert(0, gameObject.name);
            }
            return _fullNameStringBuilder.ToString();
        }

        /// <summary>
        /// Flips activeSelf, the object's own flag; under an inactive parent the object stays
        /// inactive in the hierarchy either way.
        /// </summary>
        public static void ToggleActive(this GameObject g)
        {
            g.SetActive(!g.activeSelf);
        }

        #endregion

        /// <summary>
        /// Loads the named texture for this object and hands it to the callback (null on failure).
        /// </summary>
        public static CoroutineHelper LoadTextureOnObject(this GameObject gameObject, string textureName, Action<Texture> callback)
        {
            return TextureLoader.LoadTextureOnObject(gameObject, textureName, callback);
        }
    }
}
