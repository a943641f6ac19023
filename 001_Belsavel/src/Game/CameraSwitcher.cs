/*
 * Keeps one camera of a serialized list active at a time and registers itself with
 * CameraSwitcherLocator on Awake so other code can reach it. Awake takes the first camera whose
 * GameObject is active, or the fallback camera when none is. Switching by GameObject name
 * deactivates the current camera and activates the matching one.
 */
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Core;
using Belsavel.LorreNo;

namespace Belsavel.Game
{
    public class CameraSwitcher : MonoBehaviour, ICameraSwitcher
    {
        [SerializeField]
        private Camera _defaultFallbackCamera;
        
        [SerializeField]
        private Camera[] _cameraList;

        private Camera _currentActiveCamera;
        private Camera _newActiveCamera;

        private CoroutineHelper _coroutineHelper;

        private void Awake()
        {
            CameraSwitcherLocator.SetCameraSwitcher(this);

            // If several cameras start active, the first in list order becomes current, and the
            // others are left active.
            List<Camera> singleActiveCamera = _cameraList.Where((camera) => camera.gameObject.activeSelf);
            if (singleActiveCamera.IsEmpty())
            {
                _currentActiveCamera = _defaultFallbackCamera;
            }
            else
            {
                _currentActiveCamera = singleActiveCamera.GetFirst();
            }
        }

        public void SwitchToCameraWithName(string gameObjectName)
        {
            Camera newCamera = null;

            for (int i = 0; i < _cameraList.Length; i++)
            {
                Camera cam = _cameraList[i];
                // Skips destroyed or unassigned entries in the list.
                if (cam == null || cam.gameObject == null)
                {
                    continue;
                }

                if (cam.gameObject.name == gameObjectName)
                {
                    newCamera = cam;
                    break;
                }
            }

            // An unknown name leaves the current camera unchanged.
            if (newCamera == null)
            {
                return;
            }

            _newActiveCamera = newCamera;

            HandleCameraSwitch();
        }

        void HandleCameraSwitch()
        {
            if (_currentActiveCamera != null)
            {
                _currentActiveCamera.Resume();
                _currentActiveCamera.gameObject.SetActive(false);
            }

            if (_newActiveCamera != null)
            {
                _currentActiveCamera = _newActiveCamera;
                _currentActiveCamera.gameObject.SetActive(true);
            }
            else
            {
                _currentActiveCamera = null;
            }
        }
    }
}
