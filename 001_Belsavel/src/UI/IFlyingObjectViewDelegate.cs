/*
 * Notified when playback begins and when the animation at an index completes.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IFlyingObjectViewDelegate
    {
        void OnPlayBegan ();
        void OnAnimationComplete ( int index );
    }
}
