using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

using Belsavel.Core;
using Belsavel.LorreNo;
using Belsavel.UI;
using Belsavel.UI.Spotlight;

namespace Belsavel.Spotlight
{
    [Serializable]
    public class SpotlightManagerConfig
    {
        public LayerMaskSingle spotlightCustomLayer;

        public Color spotlightCustomBackgroundColor = new Color( 0.5f, 0.5f, 0.5f, 0.5f );

        public Camera spotlightCamera;

        public Canvas spotlightUICanvas;

        [Header( "Optional" )]
        public Material spotlightMaterial;
    }

    public class SpotlightManager : IDisposable, IConfigurable<SpotlightManagerConfig>, ISpotlightManager
    {
        // This is used to reduce performance bottlenecking when creating
        // a render texture of size Screen.width x Screen.height
        private const int kDownsizeFactor = 4;

        // List of spotlight groups in the game
        private List<ISpotlightObject> _spotlights;

        // Texture that's rendering the spotlight camera
        private RenderTexture _renderTexture;

        // UI Responsible for receiving the texture to be rendered
        private ISpotlightViewController _viewController;

        // There's a complication with Unity re: layer ids and layer masks.  Keep both
        // values to make our lives easier.
        private LayerMaskSingle _customLayer;

        // Background color being used by the spotlight camera
        private Color _customBackgroundColor;

        // The canvas for our UI
        private Canvas _uiCanvas;

        // The camera rendering our spotlights
        private Camera _spotlightCamera;

        // Track the size of the render texture.
        private int _cachedScreenWidth;
        private int _cachedScreenHeight;

        public SpotlightManager()
        {
            _spotlights = new List<ISpotlightObject>();

            // The texture is created at the current screen size before any configuration, so it
            // can exist without a camera.
            CreateRenderTextureIfNecessary();

            _viewController = new SpotlightViewController();
            DeviceOrientationEventManager.Instance.DeviceOrientationChanged += HandleDeviceOrientationChanged;
        }

        /// <summary>
        /// Only the orientation handler is unsubscribed here; the render texture is not released.
        /// </summary>
        public void Dispose()
        {
            DeviceOrientationEventManager.Instance.DeviceOrientationChanged -= HandleDeviceOrientationChanged;
        }

        public void Configure(SpotlightManagerConfig config)
        {
            _customLayer = config.spotlightCustomLayer;
            _customBackgroundColor = config.spotlightCustomBackgroundColor;
            _spotlightCamera = config.spotlightCamera;
            _uiCanvas = config.spotlightUICanvas;

            // Pass the material along to the view controller
            _viewController.SetSpotlightMaterial(config.spotlightMaterial);
        }

        public ISpotlightViewController SpotlightViewController { get { return _viewController; } }
        public int CurrentSpotlightCount { get { return _spotlights.Count; } }

        public void AddSpotlight(ISpotlightObject spotlight)
        {
            _spotlights.Add(spotlight);
        }

        public void RemoveSpotlight(ISpotlightObject spotlight)
        {
            _spotlights.Remove(spotlight);
        }

        // Only drawing what is the minimum and maximum range of the spotlight range
        // Also the newly added sprites will only be added to the right layers
        public Texture GetAndUpdateSpotlightTexture()
        {
            // Recreate the render texture when changing resolutions.
            if(_cachedScreenWidth != DeviceUtils.ScreenWidth() || _cachedScreenHeight != DeviceUtils.ScreenHeight())
            {
                if(_renderTexture != null)
                {
                    _renderTexture.Release();
                    UnityEngine.Object.Destroy(_renderTexture);
                }
                _renderTexture = null;
            }

            CreateRenderTextureIfNecessary();
            UpdateRenderTexture();
            return _renderTexture;
        }

        private void HandleDeviceOrientationChanged()
        {
            _viewController.Refresh();
        }

        private void CreateRenderTextureIfNecessary()
        {
            if(_renderTexture == null)
            {
                int screenWidth = DeviceUtils.ScreenWidth();
                int screenHeight = DeviceUtils.ScreenHeight();
                // No depth buffer; ARGB32 keeps the alpha of the background color.
                _renderTexture = new RenderTexture(screenWidth / kDownsizeFactor, screenHeight / kDownsizeFactor, 0, RenderTextureFormat.ARGB32);

                _cachedScreenWidth = screenWidth;
                _cachedScreenHeight = screenHeight;
            }
        }

        private void UpdateRenderTexture()
        {
            // Cancel any update works if we lack a spotlight camera reference
            if(_spotlightCamera == null)
            {
                return;
            }

            // A deactivated camera will fail when rendering to texture
            if(_spotlightCamera.isActiveAndEnabled == false)
            {
                return;
            }

            if(_uiCanvas == null)
            {
                return;
            }

            // Cache the settings of the gameCamera prior to rendering
            Camera savedCanvasCamera = _uiCanvas.worldCamera;
            int savedCullingMask = _spotlightCamera.cullingMask;
            Color savedBackgroundColor = _spotlightCamera.backgroundColor;
            CameraClearFlags savedClearFlags = _spotlightCamera.clearFlags;

            // Set the camera to display what we want
            _spotlightCamera.cullingMask = _customLayer.value;
            _spotlightCamera.clearFlags = CameraClearFlags.SolidColor;
            _spotlightCamera.backgroundColor = _customBackgroundColor;
            // The canvas is moved to the spotlight camera so that UI spotlights render into the
            // texture.
            _uiCanvas.worldCamera = _spotlightCamera;

            // Set and update properties for all spotlights.
            _spotlights.ForEach(EnableSpotlight);

            // Render the spotlight objects to the image.
            CameraUtils.RenderCameraToTexture(_spotlightCamera, _renderTexture);

            // Reset the properties of all spotlights.
            _spotlights.ForEach(DisableSpotlight);

            // Re-enable the game camera to continue rendering the rest of the screen
            _spotlightCamera.cullingMask = savedCullingMask;
            _spotlightCamera.clearFlags = savedClearFlags;
            _spotlightCamera.backgroundColor = savedBackgroundColor;
            _uiCanvas.worldCamera = savedCanvasCamera;
        }

        private void EnableSpotlight(ISpotlightObject spotlight)
        {
            spotlight.EnableSpotlight(_customLayer.valueIndex, _uiCanvas);
        }

        private void DisableSpotlight(ISpotlightObject spotlight)
        {
            spotlight.DisableSpotlight(_customLayer.valueIndex, _uiCanvas);
        }
    }
}
