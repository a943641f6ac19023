/*
 * Owns one "DailyBonusItem" prefab instance. Present starts instantiating it under the parent
 * object, and the load callback configures the view with this controller as both data source and
 * delegate. The view reads TargetWorldPosition and, when its animation ends, calls
 * HandleAnimationComplete. That dismisses the item (cancelling any pending load and handing the
 * object to PrefabLoader with a pool limit) and then runs the owner's callback.
 */
namespace Belsavel.Game
{
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

public class DailyBonusItemViewController : IDailyBonusItemViewDataSource, IDailyBonusItemViewDelegate, IViewControllerCollectionElement
{
    private const string kItemViewPrefabName = "DailyBonusItem";
    /// <summary>
    /// Passed as the pool limit to PrefabLoader.DestroyObject.
    /// </summary>
    private const int kMaxPoolCount = 5;
    private DailyBonusItemView _itemView;
    private IPrefabLoadRequest _loadRequest;

    private GameObject _parentObject;
    private RectTransform _target;
    private Action _handleAnimateCompleteCallback = () => {};

    public DailyBonusItemViewController(GameObject parentObject, RectTransform target, Action handleAnimateCompleteCallback)
    {
        _parentObject = parentObject;
        _target = target;
        // A null callback becomes a no-op, so HandleAnimationComplete can invoke it
        // unconditionally.
        _handleAnimateCompleteCallback = handleAnimateCompleteCallback ?? (() => {});
    }
    
    public void Present()
    {
        ShowView();
    }

    /// <summary>
    /// Requires the load callback to have set _itemView already; called earlier, it would throw.
    /// </summary>
    public void Refresh()
    {
        _itemView.Configure(new DailyBonusItemConfig() {viewDataSource = this, viewDelegate = this});
    }
    
    public void Dismiss()
    {
        // A load still in flight is cancelled and dropped, so Dismiss can run before the prefab
        // arrives.
        if (_loadRequest != null)
        {
            _loadRequest.Cancel();
            _loadRequest = null;
        }

        if (_itemView != null)
        {
            PrefabLoader.DestroyObject(_itemView.gameObject, kItemViewPrefabName, kMaxPoolCount);
            _itemView = null;
        }
    }

    #region implements IDailyBonusItemViewDataSource

    public Vector3 TargetWorldPosition
    {
        get
        {
            return _target.position;
        }
    }
  
    #endregion 

    #region implements IDailyBonusItemViewDelegate

    public void HandleAnimationComplete()
    {
        // Dismiss runs first, so by the time the owner's callback reacts, this item's object has
        // already been released.
        Dismiss();
        _handleAnimateCompleteCallback();
    }

    #endregion

    private void ShowView()
    {
        // The request is kept so Dismiss can cancel it.
        _loadRequest = PrefabLoader.InstantiateOnObject(_parentObject, kItemViewPrefabName,
            (obj) =>
            {
                _itemView = obj.GetComponent<DailyBonusItemView>();
                Refresh();
            });
    }
}
}
