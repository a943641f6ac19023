/*
 * Shows a wheel of card tabs, but only when the paging model has more than one page, and turns
 * swipes and tab taps on it into page changes with sound effects. The wheel prefab is picked from
 * the number of cards shown per page and configured with this controller as its delegate. Tabs are
 * built by the collection, one per card, and can only be made after
 * PresentCollectionViewController has stored the tab container and prefab name. Every change of
 * the active page rebuilds the tab states. CleanUp, run when the view is dismissed, undoes the
 * listeners, the pushed swipe action and the tabs.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.InputHandling;
using Belsavel.UI;
using Belsavel.Audio;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
  public class WheelViewController
    : IWheelTabDelegate
    , IWheelViewDelegate
    , IHUDSubviewPresenter
    , IViewControllerCollectionDelegate<WheelTabViewController>
    , IViewEventSubscriber
    , IViewDismissSubscriber
  {
    private const string kWheelSwipingSoundName = "scrub_wheel";
    private const string kCardSwipingSoundName = "swipe_card";

    private ViewControllerCollection<WheelTabViewController> _wheelTabViewControllerCollection;

    private ReusableView _view;
    private WheelView _wheelView;

    private GameObject _wheelTabContainer;
    private string     _tabPrefabName;

    private ICardCollectionData      _cardCollectionData;
    private ICardCollectionPagingModel _pagingModel;

    /// <summary>
    /// Kept so CleanUp can take it back out of the presentation manager; null when none is pushed.
    /// </summary>
    private ExclusiveAfterViewAction _swipeAction;

    public WheelViewController(ICardCollectionData cardCollectionDataSource, ICardCollectionPagingModel pagingModel)
    {
      _cardCollectionData = cardCollectionDataSource;
      _pagingModel = pagingModel;

      _wheelTabViewControllerCollection = new ViewControllerCollection<WheelTabViewController>(this);
    }

    /// <summary>
    /// With a single page no wheel is shown, so nothing else in this class is set up.
    /// </summary>
    public void Present()
    {
      if (_pagingModel.HasMultiplePages) {
        ShowView();
      }
    }

    private void ShowView()
    {
      string prefabName = GameContextModel<AppConstantsMessage, AppConstants>.Instance.WheelPrefabName(GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.CardsShownPerPage);
      IViewManager manager = ViewManagerRegistry.NamedViewManager("LeftWheelCanvasGroup");

      // _view and _wheelView are only set inside this callback, so Dismiss before it runs does
      // nothing.
      manager.FindReuseOrCreate<ReusableView>(prefabName, view => {
        _view = view;
        _wheelView = view.GetComponent<WheelView>();
        _wheelView.Configure(this);

        // Paired with RemoveEventListeners in CleanUp; without that call, page changes would keep
        // refreshing tabs after dismissal.
        AddEventListeners();

        view.SubscribeToViewEvents(this);
        view.Show();
      });
    }

    /// <summary>
    /// Only hides the view; teardown happens in OnViewDismiss, which this controller receives
    /// through its view event subscription.
    /// </summary>
    public void Dismiss()
    {
      if (_view != null) {
        _view.Hide();
      }
    }

    private void CleanUp()
    {
      RemoveEventListeners();

      if (_swipeAction != null) {
        ViewPresentationManager.Instance.Remove(_swipeAction);
        _swipeAction = null;
      }

      _wheelTabViewControllerCollection.Clear();
      if (_view != null) {
        _view.UnsubscribeToViewEvents(this);
      }
      _view = null;
    }

    public void OnViewDismiss(GameObject view)
    {
      CleanUp();
    }

    /// <summary>
    /// The collection passes the card index, so tab i always stands for card i, which
    /// HandleSwipeUpdate relies on.
    /// </summary>
    public WheelTabViewController MakeViewController(int index)
    {
      WheelTabViewController viewController = new WheelTabViewController(_wheelTabContainer, _tabPrefabName, this);

      ConfigureViewController(viewController, index);

      return viewController;
    }

    public void ConfigureViewController(WheelTabViewController viewController, int index)
    {
      // Cached on the tab when it is configured and refreshed on each page change;
      // HandleSwipeUpdate reads this flag.
      viewController.IsCardIndexInActivePage = _pagingModel.IsCardIndexInActivePage(index);
      viewController.SetCardController(_cardCollectionData.GetCardForIndex(index));
    }

    /// <summary>
    /// One tab per card in the collection data.
    /// </summary>
    public int PoolCount
    {
      get { return _cardCollectionData.CardCount; }
    }

    /// @name IWheelViewDelegate
    public void PresentSwipeInvalidator(SwipeRectExclusiveAfterTouchInvalidator invalidator)
    {
      _swipeAction = new ExclusiveAfterViewAction();
      invalidator.ExclusiveAfterActionDelegate = _swipeAction;
      ViewPresentationManager.Instance.Push(_swipeAction, ViewPresentation.Immediate);
    }

    public void PresentCollectionViewController(GameObject container, string tabPrefabName)
    {
      _wheelTabContainer = container;
      _tabPrefabName = tabPrefabName;

      // First build of the tabs, now that the container and prefab name are known.
      _wheelTabViewControllerCollection.Refresh();
    }

    public void HandleSwipeUpdate(SwipeData data)
    {
      // Only tabs outside the active page are checked. If the swipe's end y falls inside such a
      // tab, the active page jumps to that card's page and the scrub sound plays.
      for (int i = 0; i < _wheelTabViewControllerCollection.Count; i++) {
        if (!_wheelTabViewControllerCollection[i].IsCardIndexInActivePage) {
          if (_wheelTabViewControllerCollection[i].IsSwipeWithinView(data.EndPosition.y)) {
            int pageId = _pagingModel.GetPageIdForCardIndex(i);
            _pagingModel.SetActivePage(pageId);
            AudioController.Instance.PlaySFX(kWheelSwipingSoundName);
          }
        }
      }
    }

    public void HandleSwipeEndCycle(SwipeData data)
    {
      // The two checks are independent: a swipe that is down goes back a page, and one that is up
      // goes forward a page.
      if (data.IsDown) {
        _pagingModel.SwitchToPreviousPage();
        AudioController.Instance.PlaySFX(kCardSwipingSoundName);
      }
      if (data.IsUp) {
        _pagingModel.SwitchToNextPage();
        AudioController.Instance.PlaySFX(kCardSwipingSoundName);
      }
    }

    public void HandleTabTapped(int cardIndex)
    {
      int pageId = _pagingModel.GetPageIdForCardIndex(cardIndex);
      _pagingModel.SetActivePage(pageId);
      AudioController.Instance.PlaySFX(kWheelSwipingSoundName);
    }

    /// @name private
    private void AddEventListeners()
    {
      _pagingModel.ActivePageIdChanged += HandleActivePageIdChanged;
    }

    private void RemoveEventListeners()
    {
      _pagingModel.ActivePageIdChanged -= HandleActivePageIdChanged;
    }

    /// <summary>
    /// Re-runs ConfigureViewController on the tabs, so each one's active-page flag matches the new
    /// page.
    /// </summary>
    private void HandleActivePageIdChanged()
    {
      _wheelTabViewControllerCollection.Refresh();
    }
  }
}
