/*
 * Drives one pooled progress item view. Present starts an asynchronous prefab load under
 * ParentObject using PrefabName, so both must be set before Present. When the load finishes, the
 * callback stores the view and Refresh configures it with this controller as delegate and data
 * source. Dismiss cancels a pending load and returns a loaded view to the pool. IsProgressComplete
 * is set from outside and read by the view through the data-source interface.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class PathfindingCardProgressItemViewController
      : IPathfindingCardProgressItemViewDataSource,
        IPathfindingCardProgressItemViewDelegate,
        IViewControllerCollectionElement
    {
        private PathfindingCardProgressItemView _view;

        private IPrefabLoadRequest _prefabLoadRequest;
        /// <summary>
        /// Shared by every instance. Its limit of 4 is passed both when instantiating and when
        /// destroying, so load and release use the same pooling cap.
        /// </summary>
        private static PrefabObjectPoolingConfig kPrefabPoolConfig = new PrefabObjectPoolingConfig(string.Empty, string.Empty, 4);

        #region Public

        public bool IsProgressComplete { get; set; }
        #endregion

        #region IViewControllerCollectionElement
        public string PrefabName { get; set; }
        public GameObject ParentObject { get; set; }
        #endregion

        #region Show/Hide
        public void Present()
        {
            ShowView();
        }

        public void Refresh()
        {
            // Refresh before the prefab has loaded does nothing; the load callback calls Refresh
            // itself once the view exists.
            if (_view == null)
            {
                return;
            }
            _view.Configure(new PathfindingCardProgressItemViewConfig
            {
                viewDelegate = this,
                dataSource = this,
            });
        }

        public void Dismiss()
        {
            // Cancelling keeps a late load callback from assigning _view after this item has been
            // dismissed.
            if (_prefabLoadRequest != null)
            {
                _prefabLoadRequest.Cancel();
                _prefabLoadRequest = null;
            }

            if (_view != null)
            {
                // Goes through PrefabLoader rather than destroying directly, so the object can be
                // pooled under PrefabName.
                PrefabLoader.DestroyObject(_view.gameObject,
                                           PrefabName,
                                           kPrefabPoolConfig.objectPoolingLimit);
                _view = null;
            }
        }
        #endregion

        #region Internal Helpers
        private void ShowView()
        {
            // The request is kept so that a Dismiss during loading can cancel it.
            _prefabLoadRequest = PrefabLoader.InstantiateOnObject(ParentObject,
                                                                  PrefabName,
                                                                  (go) =>
                                                                  {
                                                                      _view = go.GetComponent<PathfindingCardProgressItemView>();
                                                                      Refresh();
                                                                  }, null, null, kPrefabPoolConfig, false);
        }

        #endregion
    }
}
