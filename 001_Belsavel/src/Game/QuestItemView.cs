/*
 * One row of the quest list. Configure copies the config's texts into labels, loads the icon from
 * a URL or as a named sprite according to ShouldLoadImageFromUrl, starts a countdown from
 * LimitedTimeRemaining, and fires the animator trigger named by StateTrigger. Index belongs to
 * ICollectionViewElement and is sent to the delegate when the row's action button is pressed.
 * Cleanup stops the countdown and is called from the list controller's element cleanup.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	public class QuestItemViewConfig
	{
		public string Title;
		public string DetailInfo;
		public string RewardInfo;
		public string ImageOrUrlName;
		public bool ShouldLoadImageFromUrl;
		public string Progress;
		public string StateTrigger;
		public long LimitedTimeRemaining;
		public IQuestItemViewDelegate ViewDelegate;
	}

	public class QuestItemView : MonoBehaviour, IConfigurable<QuestItemViewConfig>, ICollectionViewElement
	{
		[SerializeField]	private FontController _titleLabel;
		[SerializeField]	private FontController _detailLabel;
		[SerializeField]	private FontController _rewardLabel;
		[SerializeField]	private FontController _progressionLabel;
		[SerializeField]	private Image _icon;

		[SerializeField]	private CountdownLabel _timeRemainingCountdownLabel;
    	[SerializeField]	private FontController _timeRemainingLabel;

    	[SerializeField]	private Animator _animator;

		private IQuestItemViewDelegate _viewDelegate;

		public void Configure(QuestItemViewConfig data)
		{
			_viewDelegate = data.ViewDelegate;

			_titleLabel.text = data.Title;
			_detailLabel.text = data.DetailInfo;
			_rewardLabel.text = data.RewardInfo;
			_progressionLabel.text = data.Progress;

			if (data.ShouldLoadImageFromUrl)
			{
				_icon.AsyncLoadSpriteFromURL(data.ImageOrUrlName, null, true, true);
			}
			else
			{
				_icon.AsyncLoadSprite(data.ImageOrUrlName);
			}

			// The countdown is set up for every row, not only time-limited ones; when it
			// completes, ExpireCountdown replaces the remaining time text.
			_timeRemainingCountdownLabel.SetupCountdown(data.LimitedTimeRemaining, TimeUtils.FormatDayOrHMSString, null, ExpireCountdown);

			_animator.SetTrigger(data.StateTrigger);
			_animator.LateInitialize();
		}

		public int Index { get; set; }

		public void OnActionButtonPressed()
		{
			_viewDelegate.OnActionPressed(Index);
		}

		public void Cleanup()
		{
			_timeRemainingCountdownLabel.StopCountdown();
		}

		private void ExpireCountdown()
		{
			_timeRemainingLabel.text = AppSharedStrings.TimeExpired;
		}
	}
}
