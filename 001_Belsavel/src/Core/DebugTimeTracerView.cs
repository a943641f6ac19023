/*
 * Debug panel that lists every message in S8Debug.timeTraces, one per line, when it is enabled,
 * and empties the text when it is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class DebugTimeTracerView : MonoBehaviour
    {
        #region Inspector Fields

        [HeaderAttribute("Outlets")]
        [SerializeField]
        private Text _traceText;
        #endregion

        #region Unity Methods
        private void OnEnable()
        {
            foreach (S8Debug.TraceInfo info in S8Debug.timeTraces)
            {
                // Appending relies on OnDisable having emptied the text; otherwise re-enabling the
                // panel would list every trace twice.
                _traceText.text += info.traceMessage + "\n";
            }
        }

        private void OnDisable()
        {
            _traceText.text = string.Empty;
        }
        #endregion
    }
}
