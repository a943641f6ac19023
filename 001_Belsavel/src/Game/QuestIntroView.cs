/*
 * Fills the new quest goal dialog from its data source: the message, the icon (loaded from a URL
 * or by sprite name), the instructions, the action button label, an optional countdown for
 * time-limited quests, and the reward row. Close and action clicks are forwarded to the delegate
 * stored in Configure.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Quests;

namespace Belsavel.Game
{
	public class QuestIntroViewConfig
	{
		public IQuestIntroViewDataSource questIntroViewDataSource;
		public IQuestIntroViewDelegate questIntroViewDelegate;
	}

	public class QuestIntroView : MonoBehaviour, IConfigurable<QuestIntroViewConfig>
	{
		private IQuestIntroViewDelegate _viewDelegate;

		[SerializeField]	private FontController _goalMessage;
		[SerializeField]	private FontController _actionButtonLabel;

		[SerializeField]	private Image _goalIconImage;
		[SerializeField]	private FontController _goalInstructions;

		[SerializeField]	private GameObject _timerContainer;
		[SerializeField]	private CountdownLabel _timerLabel;
		[SerializeField]	private FontController _timerText;

		[SerializeField]	private GameObject _rewardContainer;
		[SerializeField]	private FontController _rewardAmount;

		[SerializeField]	private GameObject _gemIconContainer;
		[SerializeField]	private GameObject _coinIconContainer;

		public void Configure(QuestIntroViewConfig config)
		{
			_viewDelegate = config.questIntroViewDelegate;

			var dataSource = config.questIntroViewDataSource;
			_goalMessage.text = dataSource.GoalMessage;
			if (dataSource.GoalIconImageOrUrlName.CheckValidURL())
			{
				_goalIconImage.AsyncLoadSpriteFromURL(dataSource.GoalIconImageOrUrlName, null, true, true);
			}
			else
			{
				_goalIconImage.AsyncLoadSprite(dataSource.GoalIconImageOrUrlName);
			}
			_goalInstructions.text = dataSource.GoalInstructions;
			_actionButtonLabel.text = dataSource.GoalActionButtonLabel;

			if (dataSource.IsLimitedTimeEvent)
			{
				_timerContainer.SetActive(true);
				RefreshQuestTimer(dataSource.QuestRemainingTime);
			}
			else
			{
				_timerContainer.SetActive(false);
			}


			// The reward row shows when either currency flag is set, and each icon container
			// follows its own flag, so both icons show when both are true. RewardAmount is written
			// even when the row is hidden.
			_rewardContainer.SetActive(dataSource.IsCashReward || dataSource.IsFavorPointsReward);
			_gemIconContainer.SetActive(dataSource.IsFavorPointsReward);
			_coinIconContainer.SetActive(dataSource.IsCashReward);
			_rewardAmount.text = dataSource.RewardAmount;
		}

		public void RefreshQuestTimer(long questRemainingTime)
		{
			// Stopping first lets this be called again to restart the countdown with a new
			// remaining time; on completion, HandleTimerComplete swaps in the expired text.
			_timerLabel.StopCountdown();
			_timerLabel.SetupCountdown(questRemainingTime, TimeUtils.FormatDayOrHMSString, null, HandleTimerComplete);
		}

		private void HandleTimerComplete()
		{
			// Only the text label changes; the timer container stays visible.
			_timerText.text = AppSharedStrings.QuestIntroTimerExpiredText;
		}

		public void OnCloseButtonClicked()
		{
			_viewDelegate.OnCloseButtonClicked();
		}

		public void OnActionButtonClicked()
		{
			_viewDelegate.OnActionButtonClicked();
		}
	}
}
