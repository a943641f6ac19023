/*
 * Binds the bracket-expired dialog to its config. Configure sets the body text from the data
 * source and keeps the delegate, and the play-now and close button handlers forward to that
 * delegate.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
  public class FlashTournamentBracketExpiredViewConfig
  {
    public IFlashTournamentBracketExpiredViewDataSource dataSource;
    public IFlashTournamentBracketExpiredViewDelegate viewDelegate;
  }

  public class FlashTournamentBracketExpiredView :
    MonoBehaviour, IConfigurable<FlashTournamentBracketExpiredViewConfig>
  {
    [SerializeField] private FontController _bodyText;
    private IFlashTournamentBracketExpiredViewDelegate _viewDelegate;

    public void Configure(FlashTournamentBracketExpiredViewConfig config)
    {
      _viewDelegate = config.viewDelegate;
      _bodyText.text = config.dataSource.Body;
    }

    /// <summary>
    /// Relies on Configure having run first; before that _viewDelegate is null.
    /// </summary>
    public void OnPlayNowButtonPressed()
    {
      _viewDelegate.HandlePlayNowPressed();
    }

    public void OnCloseButtonPressed()
    {
      _viewDelegate.HandleCloseButtonPressed();
    }
  }
}
