/*
 * Shows a confirmation dialog for one purchased item. The controller keeps the item config and
 * queues ShowView. When "PurchaseConfirmationDialog" is created, ShowView fills the view with the
 * description, image and amount. On dismissal the controller removes ShowView from the queue,
 * unsubscribes, and raises OnViewDismissed.
 */
namespace Belsavel.Game.CurrencyShop
{
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

public class PurchaseConfirmationItemViewConfig
{
    public string description;
    public string itemImage;
    public string amount;
}

public class PurchaseConfirmationView : MonoBehaviour, IConfigurable<PurchaseConfirmationItemViewConfig>
{
    [SerializeField] private FontController _purchaseDescription;
    [SerializeField] private Image          _purchaseItemImage;
    [SerializeField] private FontController _purchaseAmount;

    public void Configure(PurchaseConfirmationItemViewConfig config)
    {
        _purchaseDescription.text = config.description;
        // The sprite is requested by the name in config.itemImage, while both text fields are set
        // directly.
        _purchaseItemImage.AsyncLoadSprite(config.itemImage);
        _purchaseAmount.text = config.amount;
    }
}

public class PurchaseConfirmationViewController : IViewEventSubscriber, IViewDismissSubscriber
{
    private PurchaseConfirmationView _view;
    PurchaseConfirmationItemViewConfig _itemConfig;

    public PurchaseConfirmationViewController(PurchaseConfirmationItemViewConfig config)
    {
        _itemConfig = config;
    }

    /// <summary>
    /// Starting from a no-op lambda means _onViewDismissed() never meets null. Subscribers can only
    /// add or remove their own handlers through the accessors, so the no-op entry stays.
    /// </summary>
    private Action _onViewDismissed = () => { };
    public event Action OnViewDismissed
    {
        add {_onViewDismissed += value;}
        remove {_onViewDismissed -= value;}
    }
     
    static public void Present(PurchaseConfirmationViewController controller, ViewPresentation type)
    {
        ViewPresentationManager.Instance.Push(controller.ShowView, type);
    }
     
    private void ShowView()
    {
        ViewManagerRegistry.MainViewManager.Create<Dialog>("PurchaseConfirmationDialog", dialog => {
            _view = dialog.GetComponent<PurchaseConfirmationView>();
            _view.Configure(_itemConfig);

            dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
            dialog.SubscribeToViewEvents(this);

            dialog.Show();
        });
    }

    public void OnViewDismiss(GameObject view)
    {
        ViewPresentationManager.Instance.Remove(ShowView);
        // The Dialog is taken from the dismissed GameObject because this controller keeps no
        // reference to it.
        view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);

        // Raised last, after the queue entry and the subscription are already gone.
        _onViewDismissed();
    }
}
}
