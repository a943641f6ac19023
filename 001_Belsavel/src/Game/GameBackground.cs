using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// The picture behind a bingo room. PrepareBackground puts it up once, beneath every other
	/// view of the main view manager, and loads the room's texture into it; Dispose takes it down.
	/// </summary>
	public class GameBackground : IDisposable
	{
		private const string kBackgroundViewPrefabName = "GameBackgroundView";

		private readonly string _textureName;
		private ViewLoadRequest _loadRequest;
		private CoroutineHelper _textureLoad;
		private RawImage _view;

		public GameBackground(string textureName)
		{
			_textureName = textureName;
		}

		public void PrepareBackground()
		{
			if (_view != null || _loadRequest != null || string.IsNullOrEmpty(_textureName))
			{
				return;
			}
			ViewManager viewManager = ViewManagerRegistry.MainViewManager;
			_loadRequest = viewManager.Create<RawImage>(kBackgroundViewPrefabName, image =>
			{
				_loadRequest = null;
				_view = image;
				viewManager.MoveToBottom(image.gameObject);
				_textureLoad = TextureLoader.LoadTextureOnObject(image.gameObject, _textureName, HandleTextureLoaded);
			});
		}

		public void Dispose()
		{
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			if (_textureLoad != null)
			{
				_textureLoad.Stop();
				_textureLoad = null;
			}
			if (_view != null)
			{
				UnityEngine.Object.Destroy(_view.gameObject);
				_view = null;
			}
		}

		private void HandleTextureLoaded(Texture texture)
		{
			_textureLoad = null;
			if (_view != null)
			{
				_view.texture = texture;
			}
		}
	}
}
