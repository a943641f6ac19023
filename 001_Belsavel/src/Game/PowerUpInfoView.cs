/*
 * The info dialog subscribes to its own show events through a ViewShowHideHelper on Awake and
 * unsubscribes on OnDestroy. Configure only stores the delegate; the list is filled later, when a
 * show begins.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class PowerUpInfoViewConfig
	{
		public IPowerUpInfoViewDelegate PowerUpInfoViewDelegate;
	}

	/// <summary>
	/// The power-up info dialog: when it starts showing, the delegate fills its list container.
	/// </summary>
	public class PowerUpInfoView : MonoBehaviour, IConfigurable<PowerUpInfoViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		[SerializeField] private GameObject _infoItemContainer = null;

		/// <summary>
		/// Set only by Configure, and used in OnViewShowBegin without a null check, so Configure
		/// must run before the dialog is shown.
		/// </summary>
		private IPowerUpInfoViewDelegate _delegate;

		private void Awake()
		{
			// GetOrAddComponent makes sure the helper exists, so the plain GetComponent in
			// OnDestroy finds it again to unsubscribe.
			this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
		}

		private void OnDestroy()
		{
			this.GetComponent<ViewShowHideHelper>().Unsubscribe(this);
		}

		public void Configure(PowerUpInfoViewConfig config)
		{
			_delegate = config.PowerUpInfoViewDelegate;
		}

		public void OnViewShowBegin(GameObject view)
		{
			// Runs at every show, so the delegate is asked to fill the container each time the
			// dialog appears, not only once.
			_delegate.PresentPowerUpInfoList(_infoItemContainer);
		}
	}
}
