/*
 * Keeps a label showing one currency balance up to date. OnEnable subscribes to the currency
 * manager's change event and remembers that manager, and OnDisable unsubscribes from that same
 * manager. Every path ends in Refresh, which reads the balance and writes it with group
 * separators.
 */
using System.Collections.Generic;
using Belsavel.Currency;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Shows the player's balance of one currency on the label beside it and keeps it current
	/// while enabled.
	/// </summary>
	public class CurrencyInventoryLabel : MonoBehaviour
	{
		[SerializeField] FontController _label = null;

		private int _currencyId;
		/// <summary>
		/// Keeping this reference lets OnDisable unsubscribe from the manager it subscribed to,
		/// even if the factory returns another one later.
		/// </summary>
		private ICurrencyManager _listeningTo;

		public int CurrencyId
		{
			get { return _currencyId; }
			set
			{
				_currencyId = value;
				Refresh();
			}
		}

		void OnEnable()
		{
			ICurrencyManager manager = CurrencyManagerFactory.GetCurrencyManager();
			if (manager != null)
			{
				manager.OnUserCurrencyChanged += HandleUserCurrencyChanged;
				_listeningTo = manager;
			}
			Refresh();
		}

		void OnDisable()
		{
			if (_listeningTo != null)
			{
				_listeningTo.OnUserCurrencyChanged -= HandleUserCurrencyChanged;
				_listeningTo = null;
			}
		}

		private void HandleUserCurrencyChanged(HashSet<int> currencyIds)
		{
			// A null set counts as a change to every currency.
			if (currencyIds == null || currencyIds.Contains(_currencyId))
			{
				Refresh();
			}
		}

		private void Refresh()
		{
			ICurrencyManager manager = CurrencyManagerFactory.GetCurrencyManager();
			// If no label is assigned, a FontController on the same GameObject is used.
			FontController label = _label != null ? _label : GetComponent<FontController>();
			if (manager == null || label == null)
			{
				return;
			}
			ICurrencyAmount balance = manager.GetUserCurrency(_currencyId);
			// A missing balance is shown as 0. The "n0" format gives no decimals and adds group
			// separators, so 12345 is written as "12,345" in an English culture.
			label.text = (balance != null ? balance.Amount : 0).ToString("n0");
		}
	}
}
