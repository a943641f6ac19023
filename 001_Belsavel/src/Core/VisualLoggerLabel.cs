/*
 * Attaches to a UI Text and registers it with the VisualLogger singleton, so the label shows the
 * buffered log. A toggle is bound to ShowStackTrace, and public methods clear the log and pause or
 * resume updates to this label.
 */
using UnityEngine;
using UnityEngine.UI;
using S8Linq = Belsavel.LorreNo;
using Belsavel.LorreNo;
using Belsavel;
using Belsavel.Core;

namespace Belsavel.Core
{
    [RequireComponent(typeof(Text))]
    public class VisualLoggerLabel : MonoBehaviour
    {
        #region Outlets
        [SerializeField]
        [HeaderAttribute("Outlets")]
        private Toggle _showStackTraceToggle;
        #endregion

        private Text _label;

        #region Unity

        void Awake()
        {
            // Only debug builds register the label; in other builds this component destroys itself
            // and the Text stays as it was.
            if (Debug.isDebugBuild)
            {
                _label = this.GetComponent<Text>();
                Singleton<VisualLogger>.Instance.RegisterLabel(_label);
            }
            else
            {
                Destroy(this);
            }
        }

        void OnEnable()
        {
            // Set before the listener is attached, so showing the current setting does not write
            // it back.
            _showStackTraceToggle.isOn = Singleton<VisualLogger>.Instance.ShowStackTrace;
            _showStackTraceToggle.onValueChanged.AddListener(HandleValueChanged);
        }

        void OnDisable()
        {
            _showStackTraceToggle.onValueChanged.RemoveListener(HandleValueChanged);
        }

        #endregion

        #region Public

        void HandleValueChanged(bool val)
        {
            Singleton<VisualLogger>.Instance.ShowStackTrace = val;
        }

        public void ClearLogs()
        {
            Singleton<VisualLogger>.Instance.ClearLogs();
        }

        public void PauseLogging()
        {
            // Pausing only stops updates to this label; the logger keeps buffering, so resuming
            // fills in every line kept meanwhile, up to lineLimit.
            Singleton<VisualLogger>.Instance.UnregisterLabel(_label);
        }

        public void ResumeLogging()
        {
            Singleton<VisualLogger>.Instance.RegisterLabel(_label);
        }

        #endregion
    }
}
