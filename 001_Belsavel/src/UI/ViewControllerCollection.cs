/*
 * Two view controller collections driven by a delegate that supplies the count, the controller
 * types, the layout configs and the per-index configuration. The scrollable collection keeps one
 * LayoutElement container per index under the layout container. Each update it creates or reuses a
 * controller only for containers that overlap the boundary rect, and it pools controllers by
 * runtime type when they leave it. Refresh brings containers and visible controllers in line with
 * the delegate's current data. A layout change starts a one-frame coroutine that pauses visibility
 * checks and then notifies subscribers. The plain collection simply keeps PoolCount controllers,
 * all of them presented.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
    public class ScrollableViewControllerCollection<T> : IViewControllerCollection<T> where T : IScrollableViewControllerCollectionElement
    {
        /// <summary>
        /// Keyed by layout element index; it holds only the controllers currently presented.
        /// </summary>
        private Dictionary<int, T> _visibleViewControllers = new Dictionary<int, T>();
        private List<LayoutElement> _layoutElements = new List<LayoutElement>();
        /// <summary>
        /// Dismissed controllers keyed by runtime type, so a slot only reuses a controller of the
        /// exact type the delegate asks for.
        /// </summary>
        private Dictionary<Type, Stack<T>> _pooledViewControllers = new Dictionary<Type, Stack<T>>();
        private string _containerPrefix;
        private RectTransform _boundaryRect;
        private RectTransform _layoutContainer;
        /// <summary>
        /// Not null while a layout pass is pending; HandleUpdate skips all visibility work until
        /// the coroutine clears it.
        /// </summary>
        private ICoroutineHelper _dirtyLayoutCoroutineHelper;
        private IScrollableViewControllerCollectionDelegate<T> _delegate;
        private List<IScrollableViewControllerCollectionCallbackSubscriber> _subscribers = new List<IScrollableViewControllerCollectionCallbackSubscriber>();

        public ScrollableViewControllerCollection(
            RectTransform layoutContainer,
            RectTransform boundaryRect,
            IScrollableViewControllerCollectionDelegate<T> viewControllerSetDelegate,
            string containerPrefix = "")
        {
            this._delegate = viewControllerSetDelegate;
            this._containerPrefix = containerPrefix;
            this._boundaryRect = boundaryRect;
            this._layoutContainer = layoutContainer;

            // HandleUpdate runs from this registration until Dispose unregisters it.
            UnityLifecycleHelper.RegisterForUpdate(this.HandleUpdate);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this._visibleViewControllers.Values.GetEnumerator();
        }

        #region IDisposable implementation

        /// <summary>
        /// Updates and any pending layout coroutine are stopped, and subscribers are dropped,
        /// before Clear runs, so no OnLayoutComplete follows disposal.
        /// </summary>
        public void Dispose()
        {
            UnityLifecycleHelper.UnregisterForUpdate(this.HandleUpdate);

            if (this._dirtyLayoutCoroutineHelper != null)
            {
                this._dirtyLayoutCoroutineHelper.Stop();
                this._dirtyLayoutCoroutineHelper = null;
            }

            this._subscribers.Clear();

            this.Clear();
        }

        public void Subscribe(IScrollableViewControllerCollectionCallbackSubscriber subscriber)
        {
            this._subscribers.Add(subscriber);
        }

        public void Unsubscribe(IScrollableViewControllerCollectionCallbackSubscriber subscriber)
        {
            this._subscribers.Remove(subscriber);
        }


        #endregion

        public void Refresh()
        {
            // The order below is: trim surplus containers, reconfigure the rest, then reconcile
            // visible controllers, then append new containers.
            int desiredViewCount = _delegate.PoolCount;
            bool didCreateAtLeastOneNewLayoutElement = false;

            // pool views that go out of bound of the pool count
            for (int i = this._layoutElements.Count - 1; i >= desiredViewCount; --i)
            {
                // Walks backwards so RemoveAt leaves lower indices intact. For example, with 10
                // elements and a PoolCount of 7, indices 9, 8 and 7 are pooled, destroyed and
                // removed.
                PoolViewController(i);

                GameObject.Destroy(this._layoutElements[i].gameObject);
                this._layoutElements.RemoveAt(i);

                // Removing containers also counts as a layout change that needs the coroutine.
                didCreateAtLeastOneNewLayoutElement = true;
            }

            // prepare and also configure any new layout elements
            for (int i = this._layoutElements.Count - 1; i >= 0; --i)
            {
                var viewLayoutConfig = this._delegate.GetViewLayoutConfig(i);

                if (viewLayoutConfig.Equals(this._layoutElements[i]) == false)
                {
                    // A reconfigured container is also treated as a layout change.
                    this._layoutElements[i].Configure(viewLayoutConfig);
                    didCreateAtLeastOneNewLayoutElement = true;
                }
            }

            // The indices are collected first, because pooling removes entries from
            // _visibleViewControllers, which must not change while foreach enumerates it.
            List<int> viewControllerIndicesToPool = new List<int>();

            // destroy view controllers that no longer made sense
            foreach (KeyValuePair<int, T> kvPair in this._visibleViewControllers)
            {
                int index = kvPair.Key;
                T viewController = kvPair.Value;
                Type viewControllerTypeCached = viewController.GetType();       

                // if old view controller is not the same as the new view controller type at that index, then pool the view controller
                Type viewControllerTypeFromCollection = this._delegate.GetViewControllerType(index);
                
                // When the delegate now wants a different type at this index, the old controller
                // is pooled, and the next HandleUpdate fetches one of the new type.
                if (viewControllerTypeCached != viewControllerTypeFromCollection)
                {
                    viewControllerIndicesToPool.Add(index);
                }
                else // otherwise configure it with new data and refresh it
                {
                    // When the type is the same, the controller is reconfigured and refreshed in
                    // place.
                    this._delegate.ConfigureViewController(viewController, index);

                    viewController.Refresh();
                }
            }

            for(int i = 0; i < viewControllerIndicesToPool.Count; ++i)
            {
                this.PoolViewController(viewControllerIndicesToPool[i]);
            }

            // add any new layout elements
            for(int i = this._layoutElements.Count; i < desiredViewCount; ++i)
            {
                // New containers are appended after the existing ones; growing from 7 to 10 adds
                // indices 7, 8 and 9. Their controllers are created later, in HandleUpdate, once
                // they are visible.
                this._layoutElements.Insert(i, this.MakeLayoutElement(i));

                didCreateAtLeastOneNewLayoutElement = true;
            }

            if(didCreateAtLeastOneNewLayoutElement)
            {
                // HandleUpdate stays paused until this coroutine finishes.
                this._dirtyLayoutCoroutineHelper = CoroutineHelper.StartCoroutine(this.DirtyLayoutCoroutine());
            }
        }

        public void Clear()
        {
            // Visible controllers are dismissed but not pooled, and the pool itself is emptied;
            // the update registration is left in place.
            var enumerator = this.GetEnumerator();
            while(enumerator.MoveNext())
            {
                T viewController = enumerator.Current;
                viewController.Dismiss();
            }

            for(int i = 0; i < this._layoutElements.Count; ++i)
            {
                GameObject.Destroy(this._layoutElements[i].gameObject);
            }

            this._layoutElements.Clear();
            this._visibleViewControllers.Clear();

            this._pooledViewControllers.Clear();
        }

        private void HandleUpdate()
        {
            // While a layout pass is pending, visibility is not measured on container rects from
            // before the change.
            if(this._dirtyLayoutCoroutineHelper != null)
            {
                return;
            }

            // NOTE: we are doing this once up here because GetWorldRect is a costly operation
            Rect boundaryWorldRect = this._boundaryRect.GetWorldRect();

            for(int i = 0; i < this._layoutElements.Count; ++i)
            {
                LayoutElement layoutElement = this._layoutElements[i];

                // if is visible and doesn't have a view yet, use our delegate to create one at that index and present it
                if(IsLayoutElementVisible(layoutElement, boundaryWorldRect))
                {
                    // Only visible indices without a controller get one; controllers already
                    // present are left untouched.
                    if(this._visibleViewControllers.ContainsKey(i) == false)
                    {
                        T viewController;

                        Type controllerType = this._delegate.GetViewControllerType(i);
                        Stack<T> pooledControllers = this.GetPooledViewControllersForType(controllerType);
                        // A pooled controller of the requested type is reused when one exists;
                        // otherwise the delegate makes a new one.
                        if (pooledControllers.Count > 0)
                        {
                            viewController = pooledControllers.Pop();
                        }
                        else
                        {
                            viewController = this._delegate.MakeViewController(i);
                        }
                        
                        this._visibleViewControllers[i] = viewController;
                        viewController.Index = i;
                        // The controller is parented to the container for index i before it is
                        // configured and presented.
                        viewController.ParentContainer = layoutElement.transform;

                        this._delegate.ConfigureViewController(viewController, i);

                        viewController.Present();
                    }
                }
                else // we are no longer visible, so pool the view controller 
                {
                    // PoolViewController ignores indices that have no controller, so invisible
                    // empty slots cost only the overlap test.
                    this.PoolViewController(i);
                }
            }
        }

        /// <summary>
        /// NOTE: Pass i and handle the case of i not being key in this._visibleViewControllers
        /// </summary>
        /// <param name="i">The index.</param>
        private void PoolViewController(int i)
        {
            if (this._visibleViewControllers.ContainsKey(i) == false)
            {
                return;
            }

            T viewController = this._visibleViewControllers[i];

            // Removed from the visible set before Dismiss, then pushed onto the stack for its
            // runtime type, the same key that HandleUpdate looks up.
            this._visibleViewControllers.Remove(i);

            viewController.Dismiss();

            var viewControllersOfClassTypeT = this.GetPooledViewControllersForType(viewController.GetType());
            viewControllersOfClassTypeT.Push(viewController);
        }

        private Stack<T> GetPooledViewControllersForType(Type type)
        {
            if (this._pooledViewControllers.ContainsKey(type) == false)
            {
                this._pooledViewControllers[type] = new Stack<T>();
            }

            return this._pooledViewControllers[type];
        }

        private LayoutElement MakeLayoutElement(int index)
        {
            // Names are 1-based; a prefix of "List" at index 0 gives "ListContainer_1".
            string name = string.Format("{0}Container_{1}", this._containerPrefix, index + 1);
            var gameObj = new GameObject(name, new Type[] { typeof(RectTransform), typeof(LayoutElement) });

            var transform = gameObj.transform;
            transform.SetParent(this._layoutContainer);
            transform.Reset();

            var layoutElementConfig = this._delegate.GetViewLayoutConfig(index);
            var layoutElement = gameObj.GetComponent<LayoutElement>();
            layoutElement.Configure(layoutElementConfig);

            return layoutElement;
        }

        private static bool IsLayoutElementVisible(LayoutElement other, Rect boundaryWorldRect)
        {
            var otherRectTransform = other.transform as RectTransform;

            Rect otherWorldRect = otherRectTransform.GetWorldRect();

            // Any overlap of the world rects counts, so a partly visible container gets a
            // controller.
            return otherWorldRect.Overlaps(boundaryWorldRect);
        }

        private System.Collections.IEnumerator DirtyLayoutCoroutine()
        {
            // Waits one frame, then notifies subscribers and clears the field, which lets
            // HandleUpdate run again.
            yield return null;

            for (int i = 0; i < this._subscribers.Count; ++i)
            {
                this._subscribers[i].OnLayoutComplete();
            }

            this._dirtyLayoutCoroutineHelper = null;
        }
    }

    /// <summary>
    /// Non-scrolling variant: there is no pooling and no visibility check, and every index below
    /// PoolCount has a presented controller.
    /// </summary>
    public class ViewControllerCollection<T> : IViewControllerCollection<T> where T : IViewControllerCollectionElement
    {
        private IViewControllerCollectionDelegate<T> _delegate;
        private List<T> _viewControllers = new List<T>();

        public ViewControllerCollection(IViewControllerCollectionDelegate<T> viewControllerCollectionDelegate)
        {
            this._delegate = viewControllerCollectionDelegate;
        }

        #region IViewControllerCollection Implementation

        #region IEnumerable Implementation

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
        #region IDisposable implementation
        /// <summary>
        /// Does nothing; Clear must be called to dismiss the controllers.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
        #endregion

        public int Count
        {
            get { return this._viewControllers.Count; }
        }

        public T this[int index]
        {
            get
            {
                // An out-of-range index logs an error and returns default(T) instead of throwing.
                if (this._viewControllers.Count > index && index >= 0)
                {
                    return this._viewControllers[index];
                }
                else
                {
                    Debug.LogError("Attempting to access an invalid ViewController index in the ViewControllerSet.");
                    return default( T );
                }
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this._viewControllers.GetEnumerator();
        }

        /// <summary>
        /// Refresh the set of ViewControllers.
        /// </summary>
        public void Refresh()
        {         
            // destroy extra view controllers if the pool size decreases
            for (int i = this._viewControllers.Count - 1; i >= 0;--i)
            {
                // Walks backwards so removing surplus controllers at the end does not shift
                // indices not yet visited.
                T viewController = this._viewControllers[i];

                // For example, with 5 controllers and a PoolCount of 3, indices 4 and 3 are
                // dismissed and removed, and indices 2 to 0 are reconfigured and refreshed.
                if (i < this._delegate.PoolCount)
                {
                    this._delegate.ConfigureViewController(viewController, i);

                    viewController.Refresh();
                }
                else // if over the size of our count we no longer need this one
                {
                    viewController.Dismiss();

                    this._viewControllers.Remove(viewController);
                }
            }

            for (int i = this._viewControllers.Count; i < this._delegate.PoolCount; ++i)
            {
                // New controllers receive their index through MakeViewController;
                // ConfigureViewController is called only for controllers that already existed.
                T viewController = this._delegate.MakeViewController(i);

                viewController.Present();

                this._viewControllers.Add(viewController);
            }
        }

        /// <summary>
        /// Clear this instance of all ViewControllers.
        /// </summary>
        public void Clear()
        {
            // Each controller is dismissed before the list is emptied.
            for(int i = 0; i < this._viewControllers.Count; ++i)
            {
                this._viewControllers[i].Dismiss();
            }

            this._viewControllers.Clear();
        }
        #endregion
    }
}
