/*
 * The controller builds its gift list once, in the constructor, and list positions serve as item
 * indices from then on. It is the dialog's data source and delegate, and also every item view's
 * delegate, so item toggles arrive at GiftItemSelect, which updates SelectedIndex and refreshes
 * the view. Present queues ShowView with the presentation manager, and the dialog is created
 * asynchronously, so _dialog and _view stay null until the creation callback runs. The
 * _outcomeReported flag, shared by the send callback and ReportCanceled, stops a cancel from being
 * reported after another outcome.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Items;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	/// <summary>
	/// Drives the dialog where the player picks a gift for a friend: the gift items in display
	/// order, one of them chosen at a time. Sending goes through FBGiftingModel. The listener hears
	/// exactly one outcome: sent, failed, or cancelled (also when the dialog closes otherwise).
	/// </summary>
	public class SocialGiftChooseViewController : ISocialGiftChooseViewDataSource, ISocialGiftChooseViewDelegate, ISocialGiftChooseItemViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
	{
		const string kDialogPrefabName = "SocialGiftChooseDialog";
		const string kItemPrefabName = "SocialGiftChooseItemView";

		readonly string _fbuid;
		readonly IGiftChooseViewControllerListener _listener;
		readonly List<ISocialGiftAppItem> _giftItems;
		Dialog _dialog;
		SocialGiftChooseView _view;
		bool _outcomeReported;

		public SocialGiftChooseViewController(string fbuid, IGiftChooseViewControllerListener listener)
		{
			_fbuid = fbuid;
			_listener = listener;
			_giftItems = ItemFactory.LoadAll<ISocialGiftAppItem>();
			// List.Sort is not stable, so items with equal GiftDisplayOrder may end up in either
			// order. For example, orders 2, 1, 3 become indices 0, 1, 2 holding orders 1, 2, 3.
			_giftItems.Sort((a, b) => a.GiftDisplayOrder.CompareTo(b.GiftDisplayOrder));
			// -1 means nothing is chosen; it lies outside every list index.
			SelectedIndex = -1;
		}

		public int SelectedIndex { get; private set; }

		public static void Present(SocialGiftChooseViewController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, type);
		}

		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create<Dialog>(kDialogPrefabName,
				(dialog) => {
					_dialog = dialog;
					_view = _dialog.GetComponent<SocialGiftChooseView>();
					_view.Configure(new SocialGiftChooseViewConfig() {
						dataSource = this,
						viewDelegate = this
					});

					_dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
					// The subscription comes before Show, so this controller is already listening
					// when the dialog can first be dismissed.
					_dialog.SubscribeToViewEvents(this);
					_dialog.Show();
				}
			);
		}

		public void OnViewDismiss(GameObject view)
		{
			// Runs on every dismissal path. It drops the queued entry and the subscription, then
			// reports a cancel unless an outcome was already reported.
			ViewPresentationManager.Instance.Remove(ShowView);
			_dialog.UnsubscribeToViewEvents(this);
			ReportCanceled();
		}

		#region ISocialGiftChooseViewDataSource
		public bool IsSendButtonInteractable
		{
			get { return _giftItems.ContainsIndex(SelectedIndex); }
		}
		#endregion

		#region ISocialGiftChooseViewDelegate
		public void SendSocialGift()
		{
			// With no valid selection, nothing is sent and the dialog stays open.
			if (!_giftItems.ContainsIndex(SelectedIndex))
			{
				return;
			}

			ISocialGiftAppItem giftItem = _giftItems[SelectedIndex];
			FBGiftingModel.Instance.SendGift(_fbuid, giftItem.Item.ItemId, sent => {
				// Once set here, any later ReportCanceled call does nothing.
				_outcomeReported = true;
				if (sent)
				{
					_listener.HandleGiftSendSucceeded(giftItem);
				}
				else
				{
					_listener.HandleGiftSendFailed();
				}
			});
			_dialog.Hide();
		}

		public void CancelSendSocialGift()
		{
			// Reporting first sets the flag, so a later OnViewDismiss call reports nothing more.
			ReportCanceled();
			_dialog.Hide();
		}

		public void PresentGiftItems(GameObject container, ToggleGroup toggleGroup)
		{
			for (int i = 0; i < _giftItems.Count; i++)
			{
				// The config is declared inside the loop, so each asynchronous instantiate
				// callback captures its own config, index i and data-source controller.
				var itemConfig = new SocialGiftChooseItemViewConfig() {
					dataSource = new SocialGiftChooseItemViewController(_giftItems[i], i, toggleGroup, this),
					viewDelegate = this
				};
				PrefabLoader.InstantiateOnObject(container, kItemPrefabName,
					(itemObject) => itemObject.GetComponent<SocialGiftChooseItemView>().Configure(itemConfig));
			}
		}
		#endregion

		#region ISocialGiftChooseItemViewDelegate
		public void GiftItemSelect(bool selected, int index)
		{
			// Turning an item on always selects it. Turning one off clears the selection only if
			// it is the selected one. When index 4 is switched on while index 2 is selected, the
			// two events end with SelectedIndex 4 in either order: 2 off then 4 on goes 2, -1, 4,
			// and 4 on then 2 off goes 2, 4, 4.
			if (selected)
			{
				SelectedIndex = index;
			}
			else if (SelectedIndex == index)
			{
				SelectedIndex = -1;
			}

			// _view is null until the dialog has been created, so an earlier call only updates
			// SelectedIndex.
			if (_view != null)
			{
				_view.Refresh();
			}
		}
		#endregion

		private void ReportCanceled()
		{
			// This guard makes every cancel report after the first outcome do nothing.
			if (_outcomeReported)
			{
				return;
			}

			_outcomeReported = true;
			_listener.HandleGiftSendCanceled();
		}
	}
}
