/*
 * Shows the level, collection and total bonus amounts, read as strings from the data source, and
 * forwards the two claim buttons to the delegate. Each claim passes the container, animation
 * target and item count serialized on this view.
 */
namespace Belsavel.Game
{
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Currency;
using Belsavel.Audio;

public class DailyBonusViewConfig
{
    public IDailyBonusViewDelegate dailyBonusDelegate;
    public IDailyBonusViewDataSource dailyBonusDatasource;
}

public class DailyBonusView : MonoBehaviour, IConfigurable<DailyBonusViewConfig>
{
    [SerializeField] private FontController _levelBonusAmountLabel;
    [SerializeField] private FontController _collectionBonusAmountLabel;
    /// <summary>
    /// Every label in this array shows the same total, so the amount can appear in several places
    /// in the prefab.
    /// </summary>
    [SerializeField] private FontController[] _rewardAmountLabels;
    [SerializeField] private GameObject _collectionContainer;
    [SerializeField] private GameObject _watchToEarncollectionContainer;
    [SerializeField] private RectTransform _rewardAnimationTarget;
    /// <summary>
    /// The number of reward items animated for a claim.
    /// </summary>
    [SerializeField] private int _rewardAnimationCount;

    private IDailyBonusViewDelegate _dailyBonusDelegate;
    private IDailyBonusViewDataSource _dailyBonusDatasource;
    
    #region IConfigurable implementation

    public void Configure(DailyBonusViewConfig data)
    {
		_dailyBonusDelegate = data.dailyBonusDelegate;
		_dailyBonusDatasource = data.dailyBonusDatasource;
        // The data source returns already formatted strings, which are assigned directly.
        _levelBonusAmountLabel.text = _dailyBonusDatasource.LevelBonusAmount;
        _collectionBonusAmountLabel.text = _dailyBonusDatasource.CollectionBonusAmount;
        
        for (int i = 0; i < _rewardAmountLabels.Length; i++)
        {
            _rewardAmountLabels[i].text = _dailyBonusDatasource.RewardAmount;
        }
    }
    
    #endregion

    /// <summary>
    /// A normal claim uses _collectionContainer and a watch-to-earn claim uses its own container.
    /// These become the parents of the animated items, so the items start from the section that was
    /// tapped.
    /// </summary>
    public void OnClaimTapped()
    {
        _dailyBonusDelegate.ClaimBonus(_collectionContainer, _rewardAnimationTarget, _rewardAnimationCount);
    }

    public void OnClaimWatchToEarnTapped()
    {
        _dailyBonusDelegate.ClaimBonusWatchToEarn(_watchToEarncollectionContainer, _rewardAnimationTarget, _rewardAnimationCount);
    }
}
}
