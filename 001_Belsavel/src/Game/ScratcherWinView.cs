using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
  /// <summary>
  /// Configuration passed from the win controller to its view.
  /// </summary>
  public struct ScratcherWinViewConfig
  {
    public IScratcherWinViewDataSource DataSource { get; set; }

    public IScratcherWinViewDelegate Delegate { get; set; }
  }

  /// <summary>
  /// Dismissal reads ReusableDialog from this object, so the component is required.
  /// </summary>
  [RequireComponent(typeof(ReusableDialog))]
  public class ScratcherWinView : MonoBehaviour, IConfigurable<ScratcherWinViewConfig>
  {
    [SerializeField]
    private GameObject _rewardContainer;

    [SerializeField]
    private FontController _header;

    private IScratcherWinViewDelegate _delegate;

    /// <summary>
    /// The container that holds rewards directly in front of the scratcher
    /// </summary>
    /// <value>The transforrm that holds the rewards</value>
    public GameObject RewardContainer
    {
      get { return _rewardContainer; }
    }

    /// <summary>
    /// Configures the view behavior.
    /// </summary>
    /// <param name="config">configuration composed from controller</param>
    public void Configure(ScratcherWinViewConfig config)
    {
      _delegate = config.Delegate;
      // The header is read once at configure time; later changes to the data source are not
      // reflected.
      _header.text = config.DataSource.HeaderText;
    }

    public void OnCollectPressed()
    {
      _delegate.OnCollectPressed();
    }
  }
}
