/*
 * Debug panel for choosing which BuildEnvironment the app config uses. Awake fills the dropdown
 * once with the names of all enum values. Each OnEnable selects the entry matching
 * AppConfig.Instance.Environment, and Apply writes the selected value back. The dropdown index and
 * the position in kAllBuildEnvironments are the same number, which is what ties these steps
 * together.
 */
using System.Collections.Generic;
using Belsavel.Core.Initialization;
using Belsavel.Core;
using TMPro;
using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Core
{
    public class DebugEnvironmentSwitcher : MonoBehaviour
    {
        #region Inspector Fields
        [HeaderAttribute("Outlets")]

        [SerializeField]
        private TMP_Dropdown _environmentDropdown;
        #endregion

        #region Unity Lifecycle
        /// <summary>
        /// Enum.GetValues returns the values sorted by their underlying value, and this array fixes
        /// the index order used by both the options and the selection.
        /// </summary>
        private static readonly BuildEnvironment[] kAllBuildEnvironments = (BuildEnvironment[])System.Enum.GetValues(typeof(BuildEnvironment));

        private void Awake()
        {
            // Options are built in Awake, which runs before the first OnEnable, so the sync in
            // OnEnable has entries to select.
            RefreshEnvironmentDropdown();
        }

        private void OnEnable()
        {
            SyncEnvironmentDropdownWithAppConfig();
        }
        #endregion

        #region Public
        public void HandleApplyPressed()
        {
            AppConfig.Instance.Environment = GetSelected();
        }
        #endregion

        #region Private
        private void RefreshEnvironmentDropdown()
        {
            List<TMP_Dropdown.OptionData> options = new List<TMP_Dropdown.OptionData>();

            for (int i = 0; i < kAllBuildEnvironments.Length; ++i)
            {
                var env = kAllBuildEnvironments[i];

                options.Add(new TMP_Dropdown.OptionData(System.Enum.GetName(typeof(BuildEnvironment), env)));
            }

            _environmentDropdown.options = options;
        }

        private void SyncEnvironmentDropdownWithAppConfig()
        {
            for (int i = 0; i < kAllBuildEnvironments.Length; ++i)
            {
                var env = kAllBuildEnvironments[i];

                // If the configured environment matches no entry, the loop ends without a match
                // and the dropdown keeps its previous selection.
                if (env == AppConfig.Instance.Environment)
                {
                    _environmentDropdown.value = i;
                    break;
                }
            }
        }

        private BuildEnvironment GetSelected()
        {
            if (kAllBuildEnvironments == null)
            {
                Debug.LogWarning("No valid BuildEnvironments!");
                return default(BuildEnvironment);
            }

            if (kAllBuildEnvironments.Length <= 0)
            {
                Debug.LogWarning("No valid BuildEnvironments!");
                return default(BuildEnvironment);
            }
            else
            {
                // The dropdown value is used directly as an array index, which relies on the
                // options having been built from this same array.
                int currentDropdownValue = _environmentDropdown.value;

                return kAllBuildEnvironments[currentDropdownValue];
            }
        }
        #endregion
    }
}
