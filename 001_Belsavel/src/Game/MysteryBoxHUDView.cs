/*
 * Drives the mystery box HUD widget through animator bools. It shows the lock state and label from
 * its data source, toggles an expanded state on button presses and collapses on outside touches.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class MysteryBoxHUDView : MonoBehaviour, IConfigurable<IMysteryBoxHUDViewDataSource>
    {
        const string kAnimatorBoolTimerVisible = "TimerVisible";
        const string kAnimatorBoolExpanded = "Expanded";
        const string kAnimatorBoolLocked = "Locked";

        [SerializeField] Animator _animator;
        [SerializeField] FontController _lockedLabel;

        /// <summary>
        /// Mirrors the Expanded animator bool so that toggling can flip it without reading the
        /// animator.
        /// </summary>
        bool _expanded;

        public void Configure(IMysteryBoxHUDViewDataSource dataSource)
        {
            if(dataSource.IsLocked)
            {
                // The label text is replaced only while locked; an unlocked view keeps whatever
                // text it already had.
                _lockedLabel.text = dataSource.LockedLabel;
            }
            SetIsLocked(dataSource.IsLocked);
            SetExpanded(false);
        }

        public void OnButtonPressed()
        {
            ToggleExpanded();
        }

        public void OnTouchOutside()
        {
            SetExpanded(false);
        }

        private void SetIsLocked(bool isLocked)
        {
            _animator.SetBool(kAnimatorBoolLocked, isLocked);
        }

        private void SetExpanded(bool expanded)
        {
            _expanded = expanded;
            _animator.SetBool(kAnimatorBoolExpanded, _expanded);
        }

        private void ToggleExpanded()
        {
            SetExpanded(!_expanded);
        }
    }
}
