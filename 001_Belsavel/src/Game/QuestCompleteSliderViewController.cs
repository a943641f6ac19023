/*
 * Presents the quest completion banner through ViewPresentationManager. Present queues ShowView,
 * which creates the banner prefab, configures its view with this controller as data source and
 * delegate, subscribes to view events and shows it. When showing begins, the quest's completion is
 * marked seen. On dismiss, the controller unsubscribes, removes ShowView from the queue and runs
 * the optional callback.
 */
using System;
using Belsavel.Core.GameContext;
using Belsavel.Quests;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	public class QuestCompleteSliderViewController : IQuestCompleteSliderViewDataSource, IQuestCompleteSliderViewDelegate,
		IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
		private const string kPrefabName = "AchievementsBannerSlider";

		private ReusableView _reusableView;
		private QuestCompleteSliderView _view;
		private IQuest _quest;
		/// <summary>
		/// Defaults to a no-op so that OnViewDismiss can invoke it without a null check; the
		/// constructor replaces it only when a callback is given.
		/// </summary>
		private Action _onDismissed = () => {};

		public QuestCompleteSliderViewController(IQuest quest, Action onDismissed = null)
		{
			_quest = quest;

			if (onDismissed != null)
			{
				_onDismissed = onDismissed;
			}
		}

		public static void Present(QuestCompleteSliderViewController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, type);
		}

		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create(kPrefabName, (ReusableView reusableView) => {
				_reusableView = reusableView;
				_view = _reusableView.GetComponent<QuestCompleteSliderView>();
				_view.Configure(new QuestCompleteSliderViewConfig
				{
					sliderViewDataSource = this,
					sliderViewDelegate = this
				});
				_reusableView.SubscribeToViewEvents(this);
				_reusableView.Show();
			});
		}

		public void OnViewShowBegin(GameObject view)
		{
			QuestUIManager.Instance.MarkQuestCompleteSeen(_quest);
		}

		public void OnViewDismiss(GameObject view)
		{
			_reusableView.UnsubscribeToViewEvents(this);
			_view = null;
			ViewPresentationManager.Instance.Remove(ShowView);
			_onDismissed();
		}

		#region IQuestCompleteSliderViewDataSource
		public string QuestIcon
		{
			get	{ return QuestMessage.icon; }
		}

		public string QuestName
		{
			get	{ return QuestMessage.title; }
		}

		public string QuestRewardLabel
		{
			// Returns an empty label when the quest has no rewardView, like the list row, which checks for it.
			get
			{
				var message = QuestMessage;
				return message.rewardView != null ? message.rewardView.text : string.Empty;
			}
		}

		#endregion

		#region private

		private QuestMessage QuestMessage
		{
			get { return _quest.GetData(); }
		}
		#endregion

		#region IQuestCompleteSliderViewDelegate

		public void OnCloseButtonClicked()
		{
			Dismiss();
		}

		private void Dismiss()
		{
			// _view is set when the banner is created and cleared on dismiss, so a close before
			// creation or after dismissal does nothing.
			if (_view != null)
			{
				_reusableView.Hide();
			}
		}
		#endregion
	}
}
