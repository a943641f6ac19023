/*
 * Forwards a press of the slot button to the delegate given to Configure, which has to run before
 * any press.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
    public class SlotsHUDView : MonoBehaviour, IConfigurable<ISlotsHUDViewDelegate>
    {
        private ISlotsHUDViewDelegate _delegate;
        public void Configure (ISlotsHUDViewDelegate viewDelegate)
        {
            _delegate = viewDelegate;
        }

        public void OnSlotButtonPressed ()
        {
            _delegate.OnSlotsButtonPressed ();
        }
	}
}
