/*
 * Binds a SlotsHUDView to this controller as its delegate. A slots button press presents a new
 * SlotsViewController immediately, and Dismiss only drops the view reference.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.MysteryBox;
using UnityEngine;

namespace Belsavel.Game
{
    public class SlotsHUDViewController : ISlotsHUDViewDelegate
    {
        public void Present (SlotsHUDView view)
        {
            _view = view;
            ShowView ();
        }

        private void ShowView ()
        {
            // When Present is given null, nothing is configured and the view stays unset.
            if (_view == null)
            {
                return;
            }
            _view.Configure (this);
        }

        public void Dismiss ()
        {
            _view = null;
        }

        public void OnSlotsButtonPressed ()
        {
            SlotsViewController.Present (new SlotsViewController (), ViewPresentation.Immediate);
        }

        private IMysteryBoxManager MysteryBoxManager
        {
            get 
            {
                return MysteryBoxManagerFactory.GetManager (MysteryBoxType.Slots);
            }
        }

        private SlotsHUDView _view;
    }
}
