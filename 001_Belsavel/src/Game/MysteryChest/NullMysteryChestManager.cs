/*
 * Acts as a mystery chest manager that does nothing, so callers can use the interface without a
 * working chest system. It reports zero unopened chests at no cost, hands out empty packages and
 * refuses every open check. A shared instance is created on first access.
 */
using Belsavel.Currency;
using Belsavel.Core;

namespace Belsavel.Game.MysteryChest
{
  public class NullMysteryChestManager : IMysteryChestManager
  {
    #region Singleton

    public NullMysteryChestManager()
    {
    }

    private static NullMysteryChestManager _instance;

    public static NullMysteryChestManager Instance
    {
      get
      {
        // Built on the first read of Instance and reused after that.
        if (_instance == null)
        {
          _instance = new NullMysteryChestManager();
        }
        
        return _instance;
      }
    }

    #endregion

    #region IMysteryChestManager implementation

    public int UnopenedChests
    {
      get
      {
        return 0;
      }
    }

    public ICurrencyCost TotalUnopenedChestsKeyCost
    {
      get
      {
        return NullCurrencyCost.Instance;
      }
    }

    public MysteryChestPackage GetKeysMysteryChestPackage()
    {
      S8Debug.LogMethod();
      // Each call returns a new package with zero chests, priced at the shared null cost.
      return new MysteryChestPackage(0, NullCurrencyCost.Instance);
    }

    public MysteryChestPackage GetFavorMysteryChestPackage()
    {
      S8Debug.LogMethod();
      return new MysteryChestPackage(0, NullCurrencyCost.Instance);
    }

    public bool CanOpenChestPackage(MysteryChestPackage chestPackage)
    {
      string costString = chestPackage.Cost.CurrencyAmounts.ToString();
      // Always false, whatever the package holds.
      return false;
    }

    public MysteryChestPackageRewards OpenChestPackage(MysteryChestPackage chestPackage)
    {
      string costString = chestPackage.Cost.CurrencyAmounts.ToString();

      // Returns a new empty rewards object every time.
      return new MysteryChestPackageRewards();
    }

    public void AddPayoutModifier(IMysteryChestPayoutModifier payoutModifier)
    {
      // The modifier is not stored; only the call is logged.
      S8Debug.LogMethod();
    }

    #endregion

  }
}
