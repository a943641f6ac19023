/*
 * Freezes the countdown during application pauses by shifting the inherited target time later by
 * each pause's length.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game {
[RequireComponent(typeof(FontController))]
public class BingoCountdownLabel : CountdownLabel
{
    private long _pausedTime = 0;

    private void OnApplicationPause(bool paused)
    {
        if(paused)
        {
            _pausedTime = TimeUtils.Now;
        }
        else
        {
            // Zero marks no recorded pause; the countdown restarts either way.
            if(_pausedTime != 0)
            {
                _targetTime += (TimeUtils.Now - _pausedTime);
                _pausedTime = 0;
            }
            RestartCountdown();
        }
    }

}
} // namespace Belsavel.Game
