using System;
using Belsavel.Core;

namespace Belsavel.Currency
{
	/// <summary>
	/// The legacy wallets keyed by CurrencyType, kept in the player's UserInfo: Cash in its cash and
	/// Fertilize in its favor amount; other types hold nothing. Every spend and gain tells
	/// OnUserCurrencyChanged the type that changed.
	/// </summary>
	public class LegacyCurrencyManager : ILegacyCurrencyManager
	{
		public LegacyCurrencyManager()
		{
			OnUserCurrencyChanged = new S8Event<CurrencyType>();
		}

		public S8Event<CurrencyType> OnUserCurrencyChanged { get; set; }

		public bool CheckIfUserCanAfford(int cost, CurrencyType currencyType)
		{
			return CurrencyAmount(currencyType) >= cost;
		}

		public int CurrencyMissing(int cost, CurrencyType currencyType)
		{
			return Math.Max(cost - CurrencyAmount(currencyType), 0);
		}

		public bool SpendCurrency(int cost, CurrencyType currencyType)
		{
			if (!CheckIfUserCanAfford(cost, currencyType))
			{
				return false;
			}
			SetCurrencyAmount(CurrencyAmount(currencyType) - cost, currencyType);
			return true;
		}

		public void AddCurrency(int value, CurrencyType currencyType)
		{
			SetCurrencyAmount(CurrencyAmount(currencyType) + value, currencyType);
		}

#pragma warning disable 618
		public int CurrencyAmount(CurrencyType currencyType)
		{
			switch (currencyType)
			{
				case CurrencyType.Cash:
					return UserInfo.Instance.Cash;
				case CurrencyType.Fertilize:
					return UserInfo.Instance.FavorAmount;
				default:
					return 0;
			}
		}

		void SetCurrencyAmount(int amount, CurrencyType currencyType)
		{
			switch (currencyType)
			{
				case CurrencyType.Cash:
					UserInfo.Instance.Cash = amount;
					break;
				case CurrencyType.Fertilize:
					UserInfo.Instance.FavorAmount = amount;
					break;
				default:
					return;
			}
			OnUserCurrencyChanged.Invoke(currencyType);
		}
#pragma warning restore 618

		public string FormatCurrencyString(int amount)
		{
			return amount.ToString("N0");
		}

		public void Dispose()
		{
		}
	}
}
