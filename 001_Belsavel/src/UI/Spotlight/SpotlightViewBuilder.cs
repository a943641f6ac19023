/*
 * Declares a spotlight view controller that takes a spotlight material, reports whether it is
 * shown, and can be refreshed, presented and dismissed. A config struct holds a texture and a
 * material.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.UI.Spotlight;

namespace Belsavel.UI.Spotlight
{
	#region ISpotlightViewController

	public interface ISpotlightViewController
	{
		bool IsViewShown { get; }

		void SetSpotlightMaterial( Material spotlightMaterial );

		void Refresh();
		void Present();
		void Dismiss();
	}

	#endregion
}

namespace Belsavel.UI.Spotlight
{
	#region SpotlightViewConfig

	public struct SpotlightViewConfig
	{
		public Texture 		texture;
		public Material 	material;
	}

	#endregion
}
