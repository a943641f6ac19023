using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.UI
{
	/// <summary>
	/// An icon drawn by a 3D prefab loaded under this object; when the prefab name is empty or the
	/// prefab fails to load, the fallback sprite shows in the image instead.
	/// </summary>
	public class UI3DImage : MonoBehaviour
	{
		[Optional, SerializeField] private Image _fallbackImage = null;

		private IPrefabLoadRequest _loadRequest;
		private GameObject _model;

		/// <summary>
		/// Replaces whatever an earlier Setup showed.
		/// </summary>
		public void Setup(string prefabName, string fallbackSprite)
		{
			Cleanup();

			if (string.IsNullOrEmpty(prefabName))
			{
				ShowFallback(fallbackSprite);
				return;
			}

			_loadRequest = PrefabLoader.InstantiateOnObject(gameObject, prefabName, model =>
			{
				_loadRequest = null;
				_model = model;
			}, () =>
			{
				_loadRequest = null;
				ShowFallback(fallbackSprite);
			});
		}

		/// <summary>
		/// Stops a load still running and removes the model and the fallback sprite.
		/// </summary>
		public void Cleanup()
		{
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			if (_model != null)
			{
				Destroy(_model);
				_model = null;
			}
			if (_fallbackImage != null)
			{
				_fallbackImage.enabled = false;
			}
		}

		private void ShowFallback(string fallbackSprite)
		{
			if (_fallbackImage == null || string.IsNullOrEmpty(fallbackSprite))
			{
				return;
			}
			_fallbackImage.enabled = true;
			_fallbackImage.AsyncLoadSprite(fallbackSprite, null, true, true);
		}
	}
}
