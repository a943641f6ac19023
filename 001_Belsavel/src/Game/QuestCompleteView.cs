/*
 * Fills the quest completed dialog from its data source: the completion text, and the quest icon,
 * loaded from a URL or as a named sprite depending on CheckValidURL. When the data source reports
 * rewards, it also fills the reward label and icon. Close clicks go to the delegate stored in
 * Configure.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Quests;
using Belsavel.Core.GameContext;
using Belsavel.Currency;

namespace Belsavel.Game
{
	public class QuestCompleteViewConfig 
	{
		public IQuestCompleteViewDataSource questCompleteViewDataSource;
		public IQuestCompleteViewDelegate questCompleteViewDelegate;
	}

	public class QuestCompleteView : MonoBehaviour, IConfigurable<QuestCompleteViewConfig> {

		private IQuestCompleteViewDelegate _viewDelegate;

		[SerializeField]	private FontController _questCompleteInfo;
		[SerializeField]	private FontController _questRewardLabel;

		[SerializeField]	private Image _rewardIcon;
		[SerializeField]	private Image _questIcon;

		[SerializeField]	private GameObject _rewardsContainer;

		public void Configure(QuestCompleteViewConfig config)
		{
			_viewDelegate = config.questCompleteViewDelegate;

			var dataSource = config.questCompleteViewDataSource;
			_questCompleteInfo.text = dataSource.QuestCompleteInfo;

			if (dataSource.QuestIconImageOrUrlName.CheckValidURL())
			{
				_questIcon.AsyncLoadSpriteFromURL(dataSource.QuestIconImageOrUrlName, null, true, true);
			}
			else
			{
				_questIcon.AsyncLoadSprite(dataSource.QuestIconImageOrUrlName);
			}

			// The reward label and icon are read only when HasRewards is true; otherwise the
			// container is hidden and its old contents are left as they were.
			if (dataSource.HasRewards)
			{
				_questRewardLabel.text = dataSource.QuestRewardLabel;
				_rewardIcon.AsyncLoadSprite(dataSource.QuestRewardIconName);
				_rewardsContainer.SetActive(true);
			}
			else
			{
				_rewardsContainer.SetActive(false);
			}
		}

		public void OnCloseButtonClicked()
		{
			_viewDelegate.OnCloseButtonClicked();
		}
	}
}
