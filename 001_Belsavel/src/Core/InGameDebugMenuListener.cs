/*
 * Persistent singleton that opens and closes the debug menu on a G key press or when exactly three
 * touches begin. It stays inert until Initialize confirms a debug build or a testing user. It then
 * creates the menu under a canvas the first time it is toggled, and retries on later frames if no
 * canvas exists yet.
 */
using Belsavel.Core.GameContext;
using Belsavel.LorreNo;
using Belsavel.UI;
using UnityEngine;

using System.Collections.Generic;

namespace Belsavel.Core
{
	public class InGameDebugMenuListener : MonoBehaviour
	{
		private static readonly HashSet<string> kPrioritizedCanvasNames = new HashSet<string>{ "LoginCanvas" };
		
		private static InGameDebugMenuListener _instance;

		public  static InGameDebugMenuListener Instance
		{
			get
			{
				if (_instance == null)
				{
					var go = new GameObject("InGameDebugMenuListener");
					DontDestroyOnLoad(go);
					_instance = go.AddComponent<InGameDebugMenuListener>();
				}

				return _instance;
			}
		}

		/// <summary>
		/// Starts as true, so nothing responds to input before Initialize runs.
		/// </summary>
		private bool _disabled = true;

		private int  _previousTouchCount;
		private bool _cachedTouch = false;

		private InGameDebugMenu _inGameDebugMenu;
		private InGameDebugMenu InGameDebugMenu
		{
			get
			{
				if (_disabled)
					return null;
				
				if (_inGameDebugMenu == null)
				{
					// Canvas choice order: the main view manager, then a canvas named in
					// kPrioritizedCanvasNames, then the first canvas found.
					var mainViewManager = ViewManagerRegistry.MainViewManager;
					var canvasToUse     = mainViewManager != null ? mainViewManager.gameObject : null;

					if (canvasToUse == null)
					{
						var canvases = FindObjectsOfType<Canvas>();
						if (canvases == null || canvases.Length == 0)
						{
							Debug.LogError("Could not find any canvas in the scene, will not create InGameDebugMenu right now!");
							return null;
						}

						var prioritizedCanvas = canvases.GetWhereEnumerable(otherCanvas => kPrioritizedCanvasNames.Contains(otherCanvas.gameObject.name)).TakeFirst();
						if (prioritizedCanvas == null)
						{
							prioritizedCanvas = canvases[0];
						}

						canvasToUse = prioritizedCanvas.gameObject;
					}

					_inGameDebugMenu = ResourcesUtils.Load<InGameDebugMenu>("InGameDebugMenu", canvasToUse, false);
					// Loaded hidden so that the first toggle opens it.
					_inGameDebugMenu.gameObject.SetActive(false);
				}

				return _inGameDebugMenu;
			}
		}

		private void Update()
		{
			if (_disabled)
				return;
			
			var currentTouchCt = Input.touchCount;
			// Fires only on the frame the count changes to 3; holding three fingers down does not
			// toggle the menu again.
			var isThreeTouch  = _previousTouchCount != currentTouchCt && currentTouchCt == 3;
			var leftError   = Input.GetKeyDown(KeyCode.G) || isThreeTouch || _cachedTouch;

			// Cleared before ToggleDebugMenu, which sets it again if the menu still cannot be
			// created, so the toggle is retried every frame until it succeeds.
			_cachedTouch = false;
			if (leftError)
			{
				ToggleDebugMenu();
			}

			_previousTouchCount = currentTouchCt;
		}

		public void Initialize()
		{
			if (!Debug.isDebugBuild && !GameContextModel<IUserInfoMessage, UserInfo>.Instance.IsTestingUser)
			{
				enabled = false;
				_disabled = true;
				return;
			}

			_disabled = false;
		}

		public void ToggleDebugMenu()
		{
			if (_disabled)
				return;
			
			if (InGameDebugMenu == null)
			{
				// Toggle will be performed when the canvas is available.
				_cachedTouch = true;
				return;
			}

			InGameDebugMenu.gameObject.ToggleActive();
		}
	}
}
