/*
 * Keeps the delegate passed to Configure and forwards the Play Now tap to it.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class TournamentNeedMoreCoinsView : MonoBehaviour, IConfigurable<ITournamentNeedMoreCoinsViewDelegate>
    {
        private ITournamentNeedMoreCoinsViewDelegate _delegate;

        public void Configure(ITournamentNeedMoreCoinsViewDelegate viewDelegate)
        {
            _delegate = viewDelegate;
        }

        public void OnPlayNowTapped()
        {
            _delegate.HandlePlayNow();
        }
    }
}
