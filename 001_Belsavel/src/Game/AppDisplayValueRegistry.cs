/*
 * Registers this app's display values (experience and total power-up inventory) next to one per
 * available currency, so UI can read a value and be told when it changes. Each DisplayValue pairs
 * a getter, an add function and a subscribe/unsubscribe pair that hooks a change notification onto
 * the matching event.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game
{
  /**
   * This is an implementation of a DisplayValueRegistry that is
   * specific to this application. Each application will make a call
   * to register a particular set of display values.
   *
   */
  public static class AppDisplayValueRegistry
  {

    #region Public data

    public const string kTotalPowerUpInventoryKey = "TOTAL_POWER_UPS_KEY";

    #endregion

    #region Public methods

    /// <summary>
    /// Must run before anything looks up kExpKey or kTotalPowerUpInventoryKey, since those entries
    /// exist only after these calls.
    /// </summary>
    public static void Initialize()
    {
      RegisterExp();
      RegisterPowerUpInventory();
      DisplayValueRegistryExtensions.RegisterDisplayValueForAllAvailableCurrencies();
    }

    #endregion

    #region Private data

    /// <summary>
    /// Getters are read on demand, so they report the current model value rather than a snapshot
    /// taken at registration.
    /// </summary>
    private static Func<long> getter = () => GameContextModel<IUserInfoMessage, UserInfo>.Instance.Experience;
    private static Func<int> powerUpGetter = () => PowerUpManager.Instance.GetTotalUserPowerUpAmount();

    /// <summary>
    /// Subscribe and unsubscribe pass straight through to the static power-up event, so each
    /// subscriber is added or removed individually.
    /// </summary>
    private static Action<Action> powerUpInventoryAdder = ((Action action) => { PowerUpManager.PowerUpInventoryChanged += action; });
    private static Action<Action> powerUpInventoryRemover = ((Action action) => { PowerUpManager.PowerUpInventoryChanged -= action; });

    #endregion

    #region Private methods

    private static void RegisterExp()
    {
      // Shared by adder and remover, so only one experience callback is tracked at a time.
      Action<UserInfo.UserInfoKeyType> callback = null;

      Action<Action> adder = delegate(Action action)
      {
        // A second adder call detaches the earlier callback first, leaving only the newest action
        // subscribed.
        if(callback!=null) { UserInfo.OnUserInfoChanged -= callback; }
        callback = delegate(UserInfo.UserInfoKeyType userInfoKeyType)
        {
          // Filters the generic user-info change so the action fires only for experience changes.
          if(userInfoKeyType==UserInfo.UserInfoKeyType.Experience) { action(); }
        };
        UserInfo.OnUserInfoChanged += callback;
      };
      Action<Action> remover = delegate(Action action)
      {
        // Ignores its argument and detaches whichever callback the last adder call installed.
        UserInfo.OnUserInfoChanged -= callback;
      };

      IDisplayValue<long> item = new DisplayValue<long>(getter, DisplayValueRegistryExtensions.AddLong, adder, remover);
      DisplayValueRegistry.RegisterIDisplayValue<long>(DisplayValueRegistry.kExpKey, item);
    }

    private static void RegisterPowerUpInventory()
    {
      IDisplayValue<int> item = new DisplayValue<int>(powerUpGetter, DisplayValueRegistryExtensions.AddInt, powerUpInventoryAdder, powerUpInventoryRemover);
      DisplayValueRegistry.RegisterIDisplayValue<int>(kTotalPowerUpInventoryKey, item);
    }

    #endregion

  }
}
