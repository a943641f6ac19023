using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Flies the copies a FlyingObjectConfig asks for over the main view manager, one after the
	/// other, and removes each as it arrives.
	/// </summary>
	public class FlyingObjectViewController
	{
		/// <summary>
		/// Seconds between the starts of two copies.
		/// </summary>
		private const float kStaggerInSeconds = 0.1f;

		private readonly FlyingObject.FlyingObjectConfig _config;

		public FlyingObjectViewController(FlyingObject.FlyingObjectConfig config)
		{
			_config = config;
		}

		public static void Present(FlyingObjectViewController viewController)
		{
			viewController.Present();
		}

		/// <summary>
		/// Nothing flies while there is no main view manager.
		/// </summary>
		public void Present()
		{
			ViewManager viewManager = ViewManagerRegistry.MainViewManager;
			if (viewManager == null)
			{
				return;
			}

			for (int i = 0; i < _config.count; i++)
			{
				float delay = _config.delay + i * kStaggerInSeconds;
				viewManager.Create<FlyingObject>(_config.prefabName, flyingObject =>
				{
					flyingObject.Fly(_config.startWorldPosition, _config.targetWorldPosition, delay, () => Object.Destroy(flyingObject.gameObject));
				});
			}
		}
	}
}
