using UnityEngine;

using Belsavel.Spotlight;

namespace Belsavel.UI.Spotlight
{
	/// <summary>
	/// Shows the spotlight overlay ("SpotlightView" on the main view manager) with the texture the
	/// spotlight manager draws; Refresh draws it again (after a rotation, for one).
	/// </summary>
	public class SpotlightViewController : ISpotlightViewController
	{
		private const string kPrefabName = "SpotlightView";

		private Material _material;
		private ReusableView _view;
		private SpotlightView _spotlightView;

		public bool IsViewShown
		{
			get { return _view != null; }
		}

		public void SetSpotlightMaterial(Material spotlightMaterial)
		{
			_material = spotlightMaterial;
		}

		/// <summary>
		/// Does nothing until the view is loaded.
		/// </summary>
		public void Refresh()
		{
			if (_spotlightView == null)
			{
				return;
			}

			SpotlightViewConfig config = new SpotlightViewConfig();
			config.texture = SpotlightManagerFactory.GetManager().GetAndUpdateSpotlightTexture();
			config.material = _material;
			_spotlightView.Configure(config);
		}

		/// <summary>
		/// A view already shown is drawn again rather than loaded twice.
		/// </summary>
		public void Present()
		{
			if (IsViewShown)
			{
				Refresh();
				return;
			}

			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>(kPrefabName, view =>
			{
				_view = view;
				_spotlightView = view.GetComponent<SpotlightView>();
				Refresh();
				view.Show();
			});
		}

		public void Dismiss()
		{
			if (_view == null)
			{
				return;
			}

			ReusableView view = _view;
			_view = null;
			_spotlightView = null;
			view.Hide();
		}
	}
}
