/*
 * WheelTabConfig pairs a data source with a delegate. WheelTabView reads all of its display state
 * from that data source on every Configure: the card label, the selected overlay, the auto-daub
 * objects, the hint marker and the two bingoed overlays. Taps are passed to the delegate. Particle
 * effects are spawned through PrefabLoader at the serialized spawn points.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public class WheelTabConfig
    {
        public IWheelTabViewDataSource wheelTabDataSource;
        public IWheelTabViewDelegate wheelTabDelegate;
    }

    public class WheelTabView : MonoBehaviour, IConfigurable<WheelTabConfig>
    {
        private const string kPrefabDaubXP = "valid_daub_xp_ui";
        private const string kPrefabHintEffect = "bingohintwheeltab_ui";

        #region Serialized ivars

        [SerializeField]
        private Belsavel.UI.FontController _cardNumberLabel;

        [SerializeField]
        private GameObject _selectedOverlay;

        [SerializeField]
        private GameObject[] _autoDaubObjects;

        [SerializeField]
        private GameObject _bingoedNotSelectedOverlay;

        [SerializeField]
        private GameObject _bingoedSelectedOverlay;

        [SerializeField]
        private GameObject _particleSpawnPoint;

        [SerializeField]
        private GameObject _hintSpawnPoint;

        #endregion

        #region Ivars

        private WheelTabConfig _config;

        #endregion

        #region MonoBehaviour implementation

        void Awake()
        {
            // The hint effect is created once here. Configure then shows or hides it by toggling
            // _hintSpawnPoint.
            CreateHintEffect ();
        }

        #endregion

        #region IConfigurable implementation

        /// <summary>
        /// Can be called again at any time to redraw the tab from the data source's current values.
        /// </summary>
        public void Configure(WheelTabConfig config)
        {
            _config = config;

            _cardNumberLabel.text = _config.wheelTabDataSource.CardNumberLabel;
            _selectedOverlay.SetActive(_config.wheelTabDataSource.IsTabSelected);

            for(int i = 0; i < _autoDaubObjects.Length; i++)
            {
                _autoDaubObjects[i].SetActive(_config.wheelTabDataSource.IsAutoDaubOn);
            }

            _hintSpawnPoint.SetActive(_config.wheelTabDataSource.IsHinted);

            // The two bingoed overlays exclude each other depending on selection. Neither is shown
            // when the card is not bingoed.
            _bingoedNotSelectedOverlay.SetActive(!_config.wheelTabDataSource.IsTabSelected && _config.wheelTabDataSource.IsCardBingoed);
            _bingoedSelectedOverlay.SetActive(_config.wheelTabDataSource.IsTabSelected && _config.wheelTabDataSource.IsCardBingoed);
        }

        #endregion

        public void PlayParticleForTileCorrectlyDaubed()
        {
            CreateEffect (kPrefabDaubXP);
        }

        /// <summary>
        /// Relies on Configure having stored _config first.
        /// </summary>
        public void OnTabTapped()
        {
            _config.wheelTabDelegate.OnTabTapped();
        }

        private void CreateHintEffect()
        {
            PrefabLoader.InstantiateOnObject(_hintSpawnPoint, kPrefabHintEffect, (obj) =>{});
        }

        private void CreateEffect(string prefabName)
        {
            // Spawns no particle when the global particle criteria are not met. Null is passed as
            // the criterion subject.
            if (!ParticleManager.ShouldCreateParticlesCriteria.IsCriterionMet(null))
            {
                return;
            }

            PrefabLoader.InstantiateOnObject (_particleSpawnPoint, prefabName, (obj) =>
            {
				
            });
        }
    }
}
