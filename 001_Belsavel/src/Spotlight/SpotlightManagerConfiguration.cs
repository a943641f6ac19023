/*
 * Builds the spotlight manager from inspector settings when the scene object wakes, registers it
 * with SpotlightManagerFactory, and disposes it on destroy.
 */
using UnityEngine;

namespace Belsavel.Spotlight
{
    public class SpotlightManagerConfiguration : MonoBehaviour
    {
        [SerializeField]
        private SpotlightManagerConfig _configuration;

        private SpotlightManager _manager;

        private void Awake()
        {
            // Without a camera or a canvas no manager is created or registered, so GetManager
            // throws unless another one was set.
            if(_configuration.spotlightCamera == null)
            {
                return;
            }

            if (_configuration.spotlightUICanvas == null)
            {
                return;
            }

            _manager = new SpotlightManager();
            _manager.Configure(_configuration);

            SpotlightManagerFactory.SetManager(_manager);
        }

        private void OnDestroy()
        {
            if (_manager != null)
            {
                _manager.Dispose();
                _manager = null;
            }
        }
    }
}
