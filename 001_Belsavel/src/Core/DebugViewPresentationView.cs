/*
 * Debug panel that prints the ViewPresentationManager singleton's ToString output, and offers a
 * button that resets the manager and prints its state again.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core.ChangeEvents;

using Belsavel.UI;

namespace Belsavel.Core
{
    public class DebugViewPresentationView : MonoBehaviour
    {
        #region Inspector Fields
        [SerializeField]
        [HeaderAttribute("Outlets")]
        private Text _viewPresentationLayers;
        #endregion

        #region Unity Lifecycle
        private void OnEnable()
        {
            _viewPresentationLayers.text = Singleton<ViewPresentationManager>.Instance.ToString();
        }

        private void OnDisable()
        {
            _viewPresentationLayers.text = string.Empty;
        }
        #endregion

        #region Public
        public void HandleClearPressed()
        {
            // Reset is non-public on ViewPresentationManager, so it is looked up by name through
            // reflection with instance and non-public binding flags, then invoked with no
            // arguments.
            MethodInfo resetInfo = typeof(ViewPresentationManager).GetMethod("Reset", BindingFlags.Instance | BindingFlags.NonPublic);
            resetInfo.Invoke(Singleton<ViewPresentationManager>.Instance, null);

            // The text is rebuilt after the reset, so the panel shows the state afterwards.
            _viewPresentationLayers.text = Singleton<ViewPresentationManager>.Instance.ToString();
        }
        #endregion
    }
}
