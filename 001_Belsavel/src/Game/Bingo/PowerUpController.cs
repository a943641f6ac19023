/*
 * Coordinates power-ups during a bingo game through a charge meter filled by correct daubs, a
 * queue supplying the active power-up, and a cooldown after each use. Lifecycle calls set the
 * current game and card collection, and argument-free events tell views to refresh. Pressing the
 * power-up button applies the queued power-up at the current charge level, consumes it, and
 * updates the meter, queue and cooldown. An instant purchase spends the room's cost, fills the
 * meter and then runs the same button path. HandleGameStarted supplies the behaviour context and
 * the UsedPowerUps map that the button path relies on.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Bingo;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
    public class PowerUpController : IDisposable, 
        IInstantPowerUpViewControllerDelegate,
        IInstantPowerUpViewControllerDataSource,
        IPowerUpMeterViewControllerDelegate,
        IPowerUpMeterViewControllerDataSource,
        IConfigurable<PowerUpControllerConfig>
    {
        /// <summary>
        /// Events carry no arguments; listeners read the new state back through this class's
        /// properties. Each starts with an empty delegate, so raising it needs no null check.
        /// </summary>
        public event Action ActivePowerUpUpdated = delegate {};
        public event Action PowerUpOnCooldown = delegate {};
        public event Action PowerUpCooldownComplete = delegate {};
        public event Action MeterChargeUpdated = delegate {};
        public event Action MeterChargeLevelGained = delegate {};
        public event Action PowerUpInventoryChanged = delegate {};
        public event Action GameStateChanged = delegate {};
        
        #region IPowerUpControllerDataSource
        
        public int PowerUpChargeLevel
        {
            get { return _powerUpMeter.ChargeLevel; }
        }
        
        public int MaxPowerUpChargeLevel
        {
            get { return _powerUpMeter.MaxChargeLevel; }
        }
        
        public float MeterChargeRatio
        {
            get { return _powerUpMeter.ChargeRatio; }
        }
        
        public bool IsPowerUpOnCooldown
        {
            get { return _powerUpCooldown.IsOnCooldown; }
        }
        
        public float PowerUpCooldownTimeRemaining
        {
            get { return _powerUpCooldown.CooldownTimeRemaining; }
        }
        
        public float PowerUpCooldownPercentageRemaining
        {
            get { return _powerUpCooldown.CooldownPercentageRemaining; }
        }

        /// <summary>
        /// Yields the null power-up while no game is active or during cooldown, so views see
        /// nothing usable even though the queue may still hold a power-up.
        /// </summary>
        public IBingoPowerUp ActivePowerUp
        {
            get 
            {
                if (IsActive == false)
                {
                    return NullBingoPowerUp.Instance;
                }

                if (IsPowerUpOnCooldown)
                {
                    return NullBingoPowerUp.Instance;
                }

                return _powerUpQueue.ActivePowerUp;
            }
        }
        
        public int AvailablePowerUpAmount
        {
            get { return _powerUpQueue.AvailablePowerUpAmount; }
        }
        
        public IPowerUpPackage InGamePowerUpPackage 
        {
            get 
            {
                return GameContextModel<PowerUpPackageListsMessage, PowerUpPackageManager>.Instance.GetInGamePowerUpPackageForGame();
            }
        }

        public bool CanUserPurchasePowerUpPackage
        {
            get
            {
                return InGamePowerUpPackage.CanUserPurchasePowerUpPackage();
            }
        }
        
        public bool IsActive
        {
            get { return _currentGame.IsActive; }
        }
        
        public bool GameStopped
        {
            get { return _currentGame.GameStopped; }
        }
        
        /// <summary>
        /// True while the game is active and also once it has stopped.
        /// </summary>
        public bool GameStarted
        {
            get { return IsActive || GameStopped; }
        }
        
        /// <summary>
        /// Depends only on the queue count; unlike ActivePowerUp, it ignores cooldown and game
        /// state.
        /// </summary>
        public bool HasActivePowerUp
        {
            get { return _powerUpQueue.AvailablePowerUpAmount > 0; }
        }

        public Boolean IsAtMaxChargeLevel
        {
            get { return _powerUpMeter.IsAtMaxChargeLevel; }
        }
        
        /// <summary>
        /// Counts power-ups used per id and charge level; it is created anew by each
        /// HandleGameStarted and is null before the first one.
        /// </summary>
        public PowerUpLevelCountMap UsedPowerUps { get; private set; }
        #endregion
        
        #region IPowerUpViewControllerPresenterSource
        
        public IHUDSubviewPresenter PowerUpMeterViewPresenter
        {
            get { return _powerUpMeterViewController; }
        }
        
        #endregion
        
        #region Variables
        
        private const string kFeatureName = "PowerUps";

        private PowerUpMeter _powerUpMeter;
        private IPowerUpQueue _powerUpQueue;
        private IPowerUpCooldown _powerUpCooldown;
        
        private BingoPowerUpBehaviourContext _powerUpBehaviourContext;
        
        private IBingoGame _currentGame = NullBingoGame.Instance;
        private ICardCollectionData _currentCardCollection = NullCardCollection.Instance;
        
        private PowerUpMeterViewController _powerUpMeterViewController;
        
        private InstantPowerUpPurchaseViewController _instantPowerUpPurchaseViewController;
        private Boolean _instantPowerUpPurchaseEnabled;

        #endregion

        /// <summary>
        /// Configure runs first so the meter, queue and cooldown exist before the meter view
        /// controller is built with this object as its delegate and data source.
        /// </summary>
        public PowerUpController(PowerUpControllerConfig config)
        {
            Configure(config);

            _powerUpMeterViewController = new PowerUpMeterViewController(this, this);
            
            // Inventory changes are followed from construction on, not only during a game.
            PowerUpManager.PowerUpInventoryChanged += HandlePowerUpInventoryChanged;

            GameStateChanged();
        }

        #region Power UpConfiguration

        /// <summary>
        /// Can run again after construction: it swaps in the config's meter, queue and cooldown and
        /// rebuilds the instant purchase view controller from the new flag.
        /// </summary>
        public void Configure(PowerUpControllerConfig config)
        {
            _powerUpMeter       = config.powerUpMeter;
            _powerUpQueue       = config.powerUpQueue;
            _powerUpCooldown    = config.powerUpCooldown;

            _powerUpQueue.SetDisabledPowerUps(config.disabledPowerUps);

            _instantPowerUpPurchaseEnabled = config.instantPowerUpPurchaseEnabled;
            SetupInstantPowerUpControllerIfNecessary();
        }

        /// <summary>
        /// Always disposes any existing purchase view controller first. A new one is built only
        /// when the feature is enabled and the user's level reaches the minimum. With a minimum of
        /// 10, level 9 gets none and level 10 gets one.
        /// </summary>
        private void SetupInstantPowerUpControllerIfNecessary()
        {
            if (_instantPowerUpPurchaseViewController != null) 
            {
                _instantPowerUpPurchaseViewController.Dispose();
                _instantPowerUpPurchaseViewController = null;
            }

            if (_instantPowerUpPurchaseEnabled == false)
            {
                return;
            }

            if (GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level < GameContextModel<AppConstantsMessage, AppConstants>.Instance.InstantBoostFeatureMinLevel)
            {
                return;
            }
            
            _instantPowerUpPurchaseViewController = new InstantPowerUpPurchaseViewController(this, this);
        }
        
        #endregion

        #region Bingo Lifecycle

        public void HandleGameStarted(IBingoGame bingoGame, IRoom room, BingoPowerUpBehaviourContext behaviourContext)
        {
            // The context is kept for the button path, which applies power-ups against it.
            _powerUpBehaviourContext = behaviourContext;
            
            _currentGame = bingoGame;
            _currentCardCollection = _powerUpBehaviourContext.CardCollection;

            // Usage counts restart for each game.
            UsedPowerUps = new PowerUpLevelCountMap();

            int cardCount = _currentCardCollection.CardCount;
            // The cooldown length is looked up in the room's schedule by this game's card count.
            float cooldownTime = room.PowerUpCooldownSchedule.GetCurrentValue(cardCount, 0.0f);
            _powerUpCooldown.SetCooldown(cooldownTime);
            
            ActivePowerUpUpdated();
            
            GameStateChanged();
            
            // Detaching before attaching keeps a repeated start from subscribing the same handlers
            // twice to the same sources.
            RemoveListeners();
            AddListeners();
        }

        public void HandleGameResumed()
        {
            ActivePowerUpUpdated();
            GameStateChanged();
        }

        public void HandleGameStopped()
        {
            GameStateChanged();
        }

        /// <summary>
        /// Steps run in order so views redraw from a clean state: the queue is told first, then the
        /// game becomes the null game, then the cooldown and meter are reset, each followed by its
        /// event.
        /// </summary>
        public void HandleGameEnded()
        {
            _powerUpQueue.HandleGameEnded();
            
            _currentGame = NullBingoGame.Instance;

            _powerUpCooldown.Reset();
            PowerUpCooldownComplete();

            _powerUpMeter.Reset();
            MeterChargeUpdated();
            
            GameStateChanged();
        }

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Detaches handlers, drops the game, and tears down both view controllers and the
        /// cooldown; the queue and meter are left as they are.
        /// </summary>
        public void Dispose()
        {
            RemoveListeners();
            
            _currentGame = NullBingoGame.Instance;

            if (_instantPowerUpPurchaseViewController != null)
            {
                _instantPowerUpPurchaseViewController.Dispose();
            }

            if (_powerUpMeterViewController != null)
            {
                _powerUpMeterViewController.Dismiss();
                _powerUpMeterViewController = null;
            }

            if (_powerUpCooldown != null)
            {
                _powerUpCooldown.Dispose();
            }
        }

        #endregion

        #region Events & Handlers
        
        private void AddListeners()
        {
            _currentCardCollection.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;
            _powerUpCooldown.PowerUpCooldownComplete += HandlePowerUpCooldownComplete;
            
            PowerUpManager.PowerUpInventoryChanged += HandlePowerUpInventoryChanged;

            UserLevelManager.OnUserLevelChanged += HandleLevelUp;
        }

        private void RemoveListeners()
        {
            _currentCardCollection.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
            _powerUpCooldown.PowerUpCooldownComplete -= HandlePowerUpCooldownComplete;
            
            PowerUpManager.PowerUpInventoryChanged -= HandlePowerUpInventoryChanged;

            UserLevelManager.OnUserLevelChanged -= HandleLevelUp;
        }
        
        /// <summary>
        /// Each correct daub adds the configured charge, except during cooldown, when no power-up
        /// is queued, or once the meter is full.
        /// </summary>
        private void HandleTileCorrectlyDaubed(IBingoCardController cardController, IBingoTileData tileData)
        {
            if (IsPowerUpOnCooldown)
            {
                return;
            }
            
            if (HasActivePowerUp == false)
            {
                return;
            }
            
            if (IsAtMaxChargeLevel)
            {
                return;
            }
            
            int amountToAdd = GameContextModel<AppConstantsMessage, AppConstants>.Instance.PowerUpChargeAmountPerDaub;
            // AddCharge reports whether the charge crossed into a new level, which raises its own
            // event after the general charge update.
            bool leveledUp = _powerUpMeter.AddCharge(amountToAdd);
            
            MeterChargeUpdated();

            if (leveledUp)
            {
                MeterChargeLevelGained();
            }
        }

        private void HandlePowerUpCooldownComplete()
        {
            ActivePowerUpUpdated();
            PowerUpCooldownComplete();
        }
        
        private void HandlePowerUpInventoryChanged()
        {
            _powerUpQueue.HandlePowerUpInventoryChanged();
            PowerUpInventoryChanged();
        }
        
        /// <summary>
        /// Uses the queued power-up at the current charge level. Nothing happens during cooldown,
        /// at a charge level of zero or below, or outside an active game.
        /// </summary>
        public void HandlePowerUpButtonPressed()
        {
            if (IsPowerUpOnCooldown)
            {
                return;
            }
            
            if (_powerUpMeter.ChargeLevel <= 0)
            {
                return;
            }

            if (IsActive == false)
            {
                return;
            }
            
            // The charge level becomes the power-up level, so the meter decides which behaviour
            // data GetBehaviourAtChargeLevel returns.
            _powerUpQueue.ActivePowerUp.Apply(_powerUpBehaviourContext, _powerUpMeter.ChargeLevel);

            // Usage is recorded only outside a free power-up period, keyed by id and by the charge
            // level before the meter is reset below.
            if (!FreePowerUpManagerFactory.GetManager().IsInFreePowerUpActive)
            {
                UsedPowerUps.Increment(ActivePowerUp.PowerUpId, PowerUpChargeLevel);
            }

            // ActivePowerUp is read here before the cooldown and queue learn of the use; after
            // that it would return the null power-up or the next queued one.
            PowerUpManager.Instance.ConsumePowerUp(ActivePowerUp.PowerUpId);
            
            _powerUpMeter.HandlePowerUpUsed();
            _powerUpQueue.HandlePowerUpUsed();
            _powerUpCooldown.HandlePowerUpUsed();

            // Events follow all three state changes, so views read the reset meter, the next
            // power-up and the running cooldown together.
            MeterChargeUpdated();
            ActivePowerUpUpdated();
            PowerUpOnCooldown();
        }

        /// <summary>
        /// Needs both affordability and a queued power-up; cooldown and game state are checked
        /// later by the button path.
        /// </summary>
        private bool CanApplyInstantPowerUp()
        {
            if (CanPurchaseInstantPowerUp() == false)
            {
                return false;
            }
            
            if (HasActivePowerUp == false)
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Buys an instant use: records a change event, spends the room's cost, counts the
        /// purchase, fills the meter to its maximum and then runs the normal button path.
        /// </summary>
        public void HandleInstantPowerUpButtonPressed()
        {
            if (this.CanApplyInstantPowerUp() == false)
            {
                return;
            }
            
            // The time elapsed since the game started goes into the change event.
            var time = TimeUtils.Now - BingoGameStats.CurrentInstance.StartTime;
            var cost = new GameCurrencyAmountGroupMessage();
            cost.InitializeFromICurrencyCost(InstantPowerUpCost);

            // The count sent is the number of purchases before this one, because the increment
            // happens afterwards; the first purchase sends 0.
            IChangeEvent changeEvent = new BuyInstantPowerUpChangeEventMessage(
                powerUpId: ActivePowerUp.PowerUpId,
                count: BingoGameStats.CurrentInstance.InstantBoostPurchaseCount, 
                roomID: _currentGame.Room.RoomId, 
                time: time, 
                cost: cost);
            
            ChangeEventController.Instance.AddChangeEvent(changeEvent);
            
            CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(this.InstantPowerUpCost);
            
            // InstantPowerUpCurrencyAmountHook reads this count to add a per-purchase increment to
            // the price.
            BingoGameStats.CurrentInstance.InstantBoostPurchaseCount++;
            
            _powerUpMeter.MaxOutCharge();
            
            this.HandlePowerUpButtonPressed();
        }
        
        public bool CanPurchaseInstantPowerUp()
        {
            return CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(this.InstantPowerUpCost);
        }
        
        /// <summary>
        /// Taken from the current game's room each time it is read.
        /// </summary>
        public ICurrencyCost InstantPowerUpCost
        {
            get { return _currentGame.Room.BuyInstantBoostCurrencyCost; }
        }

        #endregion

        /// <summary>
        /// Gives the fill of one meter segment: levels below the current one are full, levels above
        /// are empty, and the current level shows the partial ratio. With charge level 2 at ratio
        /// 0.4, levels 1, 2 and 3 give 1, 0.4 and 0.
        /// </summary>
        public float GetMeterChargeRatioAtLevel(int level)
        {
            if (level < _powerUpMeter.ChargeLevel)
            {
                return 1;
            }

            if (level > _powerUpMeter.ChargeLevel)
            {
                return 0;
            }
            
            return _powerUpMeter.ChargeRatio;
        }

        /// <summary>
        /// Each level change at or above the feature minimum rebuilds the purchase view controller;
        /// lower levels leave it untouched.
        /// </summary>
        private void HandleLevelUp(int level)
        {
            if (level >= GameContextModel<AppConstantsMessage, AppConstants>.Instance.InstantBoostFeatureMinLevel)
            {
                this.SetupInstantPowerUpControllerIfNecessary();
            }
        }
    }
}
