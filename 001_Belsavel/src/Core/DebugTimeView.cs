/*
 * Debug panel with a single toggle bound to the TimeScaleScrubberEnabled setting of the
 * DebugSettings singleton: enabling the panel shows the stored value, toggle changes write it
 * back, and disabling the panel detaches the listener.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class DebugTimeView : MonoBehaviour
    {
        #region Inspector Fields

        [SerializeField]
        private Toggle _debugTimeScrubbingToggle;
        #endregion

        #region Unity Methods
        private void OnEnable()
        {
            // Assigned before the listener is attached, so the initial sync does not trigger a
            // write.
            _debugTimeScrubbingToggle.isOn = Singleton<DebugSettings>.Instance.TimeScaleScrubberEnabled;
            _debugTimeScrubbingToggle.onValueChanged.AddListener(HandleToggleValueChanged);
        }

        private void OnDisable()
        {
            _debugTimeScrubbingToggle.onValueChanged.RemoveListener(HandleToggleValueChanged);
        }
        #endregion

        #region Change Handlers
        private void HandleToggleValueChanged(bool value)
        {
            Singleton<DebugSettings>.Instance.TimeScaleScrubberEnabled = value;
        }
        #endregion
    }
}
