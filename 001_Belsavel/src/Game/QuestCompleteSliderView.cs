/*
 * Shows a quest completion banner. Configure stores the delegate and fills the icon, name and
 * reward label from the data source, and close clicks are forwarded to that delegate. Configure
 * must run before a close click, since the delegate is only set there.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class QuestCompleteSliderViewConfig
	{
		public IQuestCompleteSliderViewDataSource sliderViewDataSource;
		public IQuestCompleteSliderViewDelegate sliderViewDelegate;
	}

	public class QuestCompleteSliderView : MonoBehaviour, IConfigurable<QuestCompleteSliderViewConfig>
	{
		[SerializeField]	private Image              _questIcon;
		[SerializeField]	private FontController     _questName;
		[SerializeField]	private FontController     _questRewardLabel;

		private IQuestCompleteSliderViewDelegate _viewDelegate;

		public void Configure(QuestCompleteSliderViewConfig config)
		{
			_viewDelegate = config.sliderViewDelegate;
			var dataSource = config.sliderViewDataSource;

			_questIcon.AsyncLoadSprite(dataSource.QuestIcon);
			_questName.text = dataSource.QuestName;
			_questRewardLabel.text = dataSource.QuestRewardLabel;
		}

		public void OnCloseButtonClicked()
		{
			_viewDelegate.OnCloseButtonClicked();
		}
	}
}
