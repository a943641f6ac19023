using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Holds views as children of its transform, in drawing order (the last child is on top).
    /// Views are instantiated from prefabs in Resources by name; hidden reusable views are kept,
    /// inactive, under the name they were stored with and handed out again by ReuseOrCreate.
    /// </summary>
    public class ViewManager : MonoBehaviour, IViewManager
    {
        /// <summary>
        /// The manager of the main canvas, which ViewManagerRegistry.MainViewManager gives.
        /// </summary>
        public bool isMainViewManager;

        private readonly Dictionary<string, List<GameObject>> _reusableViews = new Dictionary<string, List<GameObject>>();

        private void Awake()
        {
            ViewManagerRegistry.Register(this);
        }

        private void OnDestroy()
        {
            ViewManagerRegistry.Unregister(this);
        }

        public static ViewManager GetParentViewManager(Transform transform)
        {
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                ViewManager viewManager = t.GetComponent<ViewManager>();
                if (viewManager != null)
                    return viewManager;
            }
            return null;
        }

        public static ViewLoadRequest Create<T>(ViewManager viewManager, string prefabName, Action<T> callback)
        {
            return viewManager.Create(prefabName, callback);
        }

        public static ViewLoadRequest ReuseOrCreate<T>(ViewManager viewManager, string prefabName, Action<T> callback)
        {
            return viewManager.ReuseOrCreate(prefabName, callback);
        }

        /// <summary>
        /// Instantiates a new view on top of the others, named after its prefab, and hands its
        /// component T to the callback at once (Resources.Load and Instantiate are synchronous).
        /// </summary>
        public ViewLoadRequest Create<T>(string prefabName, Action<T> callback)
        {
            ViewLoadRequest request = null;
            Coroutine loading = null;
            request = new ViewLoadRequest(() => StopCoroutine(loading));
            loading = StartCoroutine(LoadView(prefabName, callback, request));
            return request;
        }

        /// <summary>
        /// Hands out a view stored for reuse under the prefab name, moved to the top and active,
        /// or creates one.
        /// </summary>
        public ViewLoadRequest ReuseOrCreate<T>(string prefabName, Action<T> callback)
        {
            GameObject view = TakeReusableView(prefabName);
            if (view == null)
                return Create(prefabName, callback);
            view.SetActive(true);
            MoveToTop(view);
            callback(view.GetComponent<T>());
            return new ViewLoadRequest();
        }

        /// <summary>
        /// Like ReuseOrCreate, but a view of that name already shown by this manager, or a root view
        /// kept after it hid (ReusableRootView), is handed out as it is.
        /// </summary>
        public ViewLoadRequest FindReuseOrCreate<T>(string prefabName, Action<T> callback)
        {
            foreach (Transform child in transform)
            {
                if ((child.gameObject.activeSelf || child.GetComponent<ReusableRootView>() != null) && child.name == prefabName)
                {
                    callback(child.GetComponent<T>());
                    return new ViewLoadRequest();
                }
            }
            return ReuseOrCreate(prefabName, callback);
        }

        public ViewLoadRequest ReuseOrCreateAtWorldPoint<T>(string prefabName, Vector3 worldPoint, Action<T> callback)
        {
            return ReuseOrCreate<T>(prefabName, view =>
            {
                ((Component)(object)view).transform.position = ViewPositionFromWorldPosition(worldPoint);
                callback(view);
            });
        }

        public void StoreForReuse(GameObject view, string prefabName)
        {
            view.SetActive(false);
            List<GameObject> views;
            if (!_reusableViews.TryGetValue(prefabName, out views))
                _reusableViews[prefabName] = views = new List<GameObject>();
            if (!views.Contains(view))
                views.Add(view);
        }

        /// <summary>
        /// Forgets a view, so it is no longer handed out for reuse.
        /// </summary>
        public void UnmanageView(GameObject view)
        {
            foreach (List<GameObject> views in _reusableViews.Values)
                views.Remove(view);
        }

        public void MoveAboveView(GameObject viewToMove, GameObject view)
        {
            int index = view.transform.GetSiblingIndex();
            if (viewToMove.transform.GetSiblingIndex() < index)
                viewToMove.transform.SetSiblingIndex(index);
            else
                viewToMove.transform.SetSiblingIndex(index + 1);
        }

        public bool IsTopView(GameObject view)
        {
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                GameObject child = transform.GetChild(i).gameObject;
                if (child.activeSelf)
                    return child == view;
            }
            return false;
        }

        public void MoveToTop(GameObject view)
        {
            view.transform.SetAsLastSibling();
        }

        public void MoveToBottom(GameObject view)
        {
            view.transform.SetAsFirstSibling();
        }

        /// <summary>
        /// The bottom-left corner of a rect on the screen.
        /// </summary>
        public Vector2 ScreenRectMin(RectTransform rectTransform)
        {
            Vector3[] corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            return WorldToScreen(corners[0]);
        }

        /// <summary>
        /// The top-right corner of a rect on the screen.
        /// </summary>
        public Vector2 ScreenRectMax(RectTransform rectTransform)
        {
            Vector3[] corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            return WorldToScreen(corners[2]);
        }

        /// <summary>
        /// Where a point of the game world appears in this manager's canvas.
        /// </summary>
        public Vector3 ViewPositionFromWorldPosition(Vector3 worldPosition)
        {
            Vector3 screen = WorldToScreen(worldPosition);
            return new Vector3(screen.x, screen.y, transform.position.z);
        }

        private static Vector3 WorldToScreen(Vector3 worldPosition)
        {
            Camera camera = Camera.main;
            return camera != null ? camera.WorldToScreenPoint(worldPosition) : worldPosition;
        }

        private GameObject TakeReusableView(string prefabName)
        {
            List<GameObject> views;
            if (!_reusableViews.TryGetValue(prefabName, out views))
                return null;
            views.RemoveAll(v => v == null);
            if (views.Count == 0)
                return null;
            GameObject view = views[views.Count - 1];
            views.RemoveAt(views.Count - 1);
            return view;
        }

        private IEnumerator LoadView<T>(string prefabName, Action<T> callback, ViewLoadRequest request)
        {
            request.Finish();
            GameObject prefab = Resources.Load<GameObject>(prefabName);
            if (prefab == null)
            {
                Debug.LogErrorFormat("ViewManager: no view prefab named {0}", prefabName);
                yield break;
            }
            GameObject view = Instantiate(prefab, transform, false);
            view.name = prefabName;
            view.transform.SetAsLastSibling();
            callback(view.GetComponent<T>());
        }
    }
}
