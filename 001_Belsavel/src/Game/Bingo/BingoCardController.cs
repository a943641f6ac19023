/*
 * Controls one bingo card. It wraps a card model built from the card's numbers and special tiles,
 * plus a win-pattern model and a progress model that factories build from the pattern ids and game
 * type, with this controller passed to both factories. A player's daub or undaub passes several
 * gates before it reaches the model: auto daub on, card already bingoed, game inactive, card
 * locked, or ball not called. The model's bingo and correct-daub events are raised again as the
 * controller's own events. A bingo claim is checked against the correctly daubed tile indices, and
 * a claim that fails locks the card until a delayed callback unlocks it.
 */
namespace Belsavel.Game.Bingo
{
    using Belsavel.Core;
    using Belsavel.Game;
    using Belsavel.Rewards;
    using System;
    using System.Collections.Generic;

    public class BingoCardController : IDisposable, IBingoCardController, IBingoButtonDataSource
    {
        private const string kFeatureName = "BingoCard";
        private IBingoCardControllerDataSource _dataSource;
        private int _index;
        /// <summary>
        /// True while the lockout from an invalid bingo claim runs. It blocks daubs, undaubs and
        /// bingo claims until UnlockTimedOutBingo clears it.
        /// </summary>
        private bool _locked;
        /// <summary>
        /// Holds the value of TimeUtils.Now taken when the lock began. It stays zero until the
        /// first invalid claim and is not reset on unlock.
        /// </summary>
        private long _invalidDelayStart;
        /// <summary>
        /// Holds the pending unlock callback from an invalid claim. Dispose calls Stop on it and
        /// drops the reference.
        /// </summary>
        private CoroutineHelper _lockoutCoroutineHelper;
        private IWinPatternModel _winPatternModel;
        private IBingoCardProgressModel _cardProgressModel;
        private BingoCardModel _cardModel;
        /// <summary>
        /// Stays null until StartAutoDaub runs. IsAutoDaubOn only checks whether this is set, and
        /// once it is set, manual interaction is disabled.
        /// </summary>
        private CardAutoDaubController _autoDaubController;

        /// <summary>
        /// Each event first gets an empty handler, so every place that raises one can invoke it
        /// without a null check. The card model must exist before the progress and win-pattern
        /// factories run, and listeners are attached last, once the model is in place.
        /// </summary>
        public BingoCardController(int cardIndex, int[] numbers, Dictionary<int, ISpecialBingoTile> specialTiles, int[] winPatternIds, GameType gameType, IBingoCardControllerDataSource dataSource)
        {
            this.CardBingoed = delegate {
            };
            this.CardLocked = delegate {
            };
            this.CardUnlocked = delegate {
            };
            this.AutoDaubStarted = delegate {
            };
            this.GameStarted = delegate {
            };
            this.TileCorrectlyDaubed = delegate {
            };
            this.InvalidDaubPrevented = delegate {
            };
            this._index = cardIndex;
            this._locked = false;
            this._dataSource = dataSource;
            this._cardModel = new BingoCardModel(numbers, cardIndex, gameType.CardWidth, gameType.CardHeight, specialTiles);
            this._cardProgressModel = BingoCardProgressModelFactory.MakeBingoCardProgressModel(winPatternIds, specialTiles, gameType, this);
            this._winPatternModel = WinPatternModelFactory.MakeWinPatternModel(winPatternIds, specialTiles, gameType, this);
            this.GameType = gameType;
            this.AddEventListeners();
        }

        /// <summary>
        /// Tears down in order: the pending lockout callback, then the auto-daub controller, then
        /// the card model. Both of the model's handlers are removed first so it can no longer call
        /// back here. Each step null-checks and then nulls its field, so a second Dispose does
        /// nothing. Members that read _cardModel will throw after this.
        /// </summary>
        public void Dispose()
        {
            if (this._lockoutCoroutineHelper != null)
            {
                this._lockoutCoroutineHelper.Stop();
                this._lockoutCoroutineHelper = null;
            }
            if (this._autoDaubController != null)
            {
                this._autoDaubController.Dispose();
                this._autoDaubController = null;
            }
            if (this._cardModel != null)
            {
                this._cardModel.CardBingoed -= new System.Action(this.HandleModelBingoCalled);
                this._cardModel.TileCorrectlyDaubed -= new BingoTileEvent(this.HandleTileCorrectlyDaubed);
                this._cardModel.Dispose();
                this._cardModel = null;
            }
        }

        public void StartGame()
        {
            this.GameStarted();
        }

        /// <summary>
        /// Builds the auto-daub controller from the current card and win-pattern models, then
        /// raises AutoDaubStarted. From here on IsInteractionDisabled is true, so DaubTile and
        /// UndaubTile refuse input.
        /// </summary>
        public void StartAutoDaub(AutoDaubControllerFactory autoDaubControllerFactory)
        {
            this._autoDaubController = autoDaubControllerFactory.MakeCardAutoDaubController(this._cardModel, this._winPatternModel);
            this.AutoDaubStarted();
        }

        /// <summary>
        /// Called from the constructor and from SetModel. Each call adds one more subscription, so
        /// handlers already on the same model must be removed before calling it again.
        /// </summary>
        private void AddEventListeners()
        {
            this._cardModel.TileCorrectlyDaubed += new BingoTileEvent(this.HandleTileCorrectlyDaubed);
            this._cardModel.CardBingoed += new System.Action(this.HandleModelBingoCalled);
        }

        private void HandleTileCorrectlyDaubed(IBingoTileData tileData)
        {
            this.TileCorrectlyDaubed(this, tileData);
        }

        public bool HasBingoed()
        {
            return this._cardModel.HasBingoed;
        }

        /// <summary>
        /// Adds the patterns matched by correctly daubed tiles to a one-point bonus for an instant
        /// bingo. For example, two matched patterns plus an instant bingo give 3. The method
        /// returns 0 before any bingo, even if patterns already match.
        /// </summary>
        public int CountBingos()
        {
            if (this.HasBingoed() == false)
            {
                return 0;
            }
            int numBingos = 0;
            int[] staticTileIndices = this._cardModel.GetCorrectlyDaubedTileIndices();
            numBingos += this._winPatternModel.CountWinningPatternsForIndices(staticTileIndices);
            numBingos += !this._cardModel.InstantBingoed ? 0 : 1;
            return numBingos;
        }

        /// <summary>
        /// Returns an empty set, not null, before any bingo. Unlike CountBingos, it adds nothing
        /// for an instant bingo.
        /// </summary>
        public HashSet<int> GetWinningPatterns()
        {
            if (this.HasBingoed() == false)
            {
                return new HashSet<int>();
            }
            int[] staticTileIndices = this._cardModel.GetCorrectlyDaubedTileIndices();
            return this._winPatternModel.GetWinningPatternsForIndices(staticTileIndices);
        }

        public int NumberOfCorrectlyDaubedTiles()
        {
            return this._cardModel.NumberOfCorrectlyDaubedTiles();
        }

        /// <summary>
        /// Collects rewards from every tile in index order, whether or not the tile is daubed.
        /// </summary>
        public List<IReward> GetCardRewards()
        {
            List<IReward> rewards = new List<IReward>();
            for (int i = 0; i < this._cardModel.TileCount; i++)
            {
                IBingoTileData tileData = this._cardModel.GetTileDataAtIndex(i);
                rewards.AddRangeIfNotNull(tileData.Rewards);
            }
            return rewards;
        }

        /// <summary>
        /// The answer comes from the shared data source, not from this card's model.
        /// </summary>
        public bool IsNumberCalled(int number)
        {
            return this._dataSource.HasBallBeenCalledOrRevealed(number);
        }

        public bool IsTileDaubed(int number)
        {
            return this._cardModel.IsTileDaubed(number);
        }

        public bool TileHasSpecialTile(int number)
        {
            return this._cardModel.TileHasSpecialTile(number);
        }

        /// <summary>
        /// The gates run in order: interaction disabled, then the lockout, then the called-ball
        /// check. An uncalled number is refused and reported through InvalidDaubPrevented only when
        /// invalid daubs are turned off. When they are on, the daub reaches the model with
        /// numberIsCalled false, and the model decides how to record it.
        /// </summary>
        public bool DaubTile(int number)
        {
            if (this.IsInteractionDisabled)
            {
                return false;
            }
            if (this._locked)
            {
                return false;
            }
            bool numberIsCalled = this.IsNumberCalled(number);
            if (numberIsCalled == false && this._dataSource.InvalidDaubEnabled == false)
            {
                IBingoTileData tileData = this._cardModel.GetTileDataWithNumber(number);
                this.InvalidDaubPrevented(this, tileData);
                return false;
            }
            return this._cardModel.DaubTile(number, numberIsCalled);
        }

        /// <summary>
        /// Uses the same interaction and lock gates as DaubTile, but has no called-ball check.
        /// </summary>
        public bool UndaubTile(int number)
        {
            if (this.IsInteractionDisabled)
            {
                return false;
            }
            if (this._locked)
            {
                return false;
            }
            return this._cardModel.UndaubTile(number);
        }

        /// <summary>
        /// Only an inactive game blocks this. Auto daub, a finished bingo and the lockout do not.
        /// </summary>
        public bool SetSpecialTile(int number, ISpecialBingoTile specialTile)
        {
            if (this._dataSource.IsGameActive == false)
            {
                return false;
            }
            return this._cardModel.SetSpecialTile(number, specialTile);
        }

        /// <summary>
        /// Only correctly daubed tiles count toward a pattern. The method is false while the card
        /// is locked or after it has already bingoed.
        /// </summary>
        public bool CanBingo()
        {
            if (this._locked)
            {
                return false;
            }
            if (this._cardModel.HasBingoed)
            {
                return false;
            }
            int[] staticTileIndices = this._cardModel.GetCorrectlyDaubedTileIndices();
            return this._winPatternModel.HasWinningPatternForIndices(staticTileIndices);
        }

        /// <summary>
        /// A valid claim goes to the model, and the model's CardBingoed event reaches listeners as
        /// this controller's CardBingoed, carrying the card index. An invalid claim sets the lock
        /// and its start time before raising CardLocked, so handlers already see IsLocked true and
        /// a fresh InvalidBingoDelayRemaining. It then schedules UnlockTimedOutBingo to run after
        /// InvalidBingoDelay.
        /// </summary>
        public void Bingo()
        {
            bool cardCanBingo = this.CanBingo();
            if (cardCanBingo)
            {
                this._cardModel.Bingo();
            }
            else
            {
                this._locked = true;
                this._invalidDelayStart = TimeUtils.Now;
                this.CardLocked();
                this._lockoutCoroutineHelper = CoroutineHelper.DoAfterDelay(this.InvalidBingoDelay, new System.Action<bool>(this.UnlockTimedOutBingo));
            }
        }

        /// <summary>
        /// If this is invoked with manualStop true, it returns with the card still locked and
        /// raises no CardUnlocked.
        /// </summary>
        private void UnlockTimedOutBingo(bool manualStop)
        {
            if (manualStop)
            {
                return;
            }
            this._locked = false;
            this.CardUnlocked();
        }
        /// <summary>
        /// Both conditions must hold: the player has more than one card, and more than one card is
        /// shown per page.
        /// </summary>
        public bool ShowLocalBingoButton()
        {
            return this._dataSource.HasMultipleCards && GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.CardsShownPerPage > 1;
        }

        public IBingoTileData GetTileDataAtIndex(int index)
        {
            return this._cardModel.GetTileDataAtIndex(index);
        }

        public IBingoTileData[] GetAdjacentTiles(int tileIndex)
        {
            return this._cardModel.GetAdjacentTiles(tileIndex);
        }

        public IntVector2 GetTileCoordinates(int tileIndex)
        {
            return this._cardModel.GetTileCoordinates(tileIndex);
        }

        public IBingoTileData GetTileWithCoordinates(IntVector2 coords)
        {
            return this._cardModel.GetTileWithCoordinates(coords);
        }

        /// <summary>
        /// Adds the card index, so a listener that handles several cards can tell which one
        /// bingoed.
        /// </summary>
        private void HandleModelBingoCalled()
        {
            this.CardBingoed(this._index);
        }

        /// <summary>
        /// Swaps the model and moves the event subscriptions to it. The old model is disposed.
        /// </summary>
        public void SetModel(BingoCardModel model)
        {
            // Passing the current model again only moves the subscriptions. Dispose is skipped
            // because the incoming model is the same object, and handlers are removed before
            // AddEventListeners, so none are doubled. Passing null leaves the controller with no
            // model.
            if (this._cardModel != null)
            {
                this._cardModel.CardBingoed -= new System.Action(this.HandleModelBingoCalled);
                this._cardModel.TileCorrectlyDaubed -= new BingoTileEvent(this.HandleTileCorrectlyDaubed);
                if (this._cardModel != model)
                {
                    this._cardModel.Dispose();
                }
            }
            this._cardModel = model;
            if (this._cardModel != null)
            {
                this.AddEventListeners();
            }
        }

        public event System.Action<int> CardBingoed;

        public event System.Action CardLocked;

        public event System.Action CardUnlocked;

        public event System.Action AutoDaubStarted;

        public event System.Action GameStarted;

        public event BingoCardControllerTileEvent TileCorrectlyDaubed;

        public event BingoCardControllerTileEvent InvalidDaubPrevented;

        public int CardIndex
        {
            get
            {
                return this._index;
            }
        }

        public ICollection<int> Numbers
        {
            get
            {
                return this._cardModel.Numbers;
            }
        }

        public bool IsLocked
        {
            get
            {
                return this._locked;
            }
        }

        public bool IsBingoed
        {
            get
            {
                return this._cardModel.HasBingoed;
            }
        }

        /// <summary>
        /// Read from the shared app constants on every access, including each time
        /// InvalidBingoDelayRemaining is read during a lockout.
        /// </summary>
        public long InvalidBingoDelay
        {
            get
            {
                return GameContextModel<AppConstantsMessage, AppConstants>.Instance.InvalidBingoDelay;
            }
        }

        public long InvalidBingoDelayRemaining
        {
            get
            {
                // In whole seconds, as the lockout label counts: start time plus the delay (given
                // in milliseconds, rounded up), minus now. For example, a delay of 2500, a start of
                // 100 and a now of 101 leave 2. The value goes negative once the delay has passed,
                // and before any lock it is measured from a start of zero.
                return ((this.InvalidBingoDelay + 999) / 1000 + this._invalidDelayStart) - TimeUtils.Now;
            }
        }

        public string VoicePrefix
        {
            get
            {
                return this._dataSource.VoicePrefix;
            }
        }

        public bool IsAutoDaubOn
        {
            get
            {
                return (this._autoDaubController != null);
            }
        }

        /// <summary>
        /// Auto daub or a finished bingo disables interaction no matter the game state; otherwise
        /// this follows the data source's active flag. The lockout is not part of this check, so
        /// DaubTile and UndaubTile test it separately.
        /// </summary>
        public bool IsInteractionDisabled
        {
            get
            {
                bool disabled = (this.IsAutoDaubOn || this.IsBingoed);
                if (disabled)
                {
                    return true;
                }
                return !this._dataSource.IsGameActive;
            }
        }

        public int TileCount
        {
            get
            {
                return this._cardModel.TileCount;
            }
        }

        public GameType GameType { get; private set; }

        /// <summary>
        /// Returns the controller itself, since it implements the bingo-button data source.
        /// </summary>
        public IBingoButtonDataSource BingoButtonDataSource
        {
            get
            {
                return this;
            }
        }

        public IBallCallerViewDataSource BallCaller
        {
            get
            {
                return this._dataSource.BallCaller;
            }
        }

        public string GameTypeName
        {
            get
            {
                return this.GameType.DisplayInfo.Title;
            }
        }

        /// <summary>
        /// Recomputed from the correctly daubed indices on every read.
        /// </summary>
        public int CurrentProgress
        {
            get
            {
                int[] correctlyDaubedTiles = this._cardModel.GetCorrectlyDaubedTileIndices();
                return this._cardProgressModel.GetCurrentProgress(correctlyDaubedTiles);
            }
        }

        public int MaxProgress
        {
            get
            {
                return this._cardProgressModel.GetMaxProgress();
            }
        }
    }
}
