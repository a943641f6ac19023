/*
 * Stands in for a bingo card controller when no real card exists, and answers every query with a
 * fixed neutral value: zero counts, false flags, empty collections, or the null-object instances
 * of the tile, bingo button and ball caller types. Event subscriptions are accepted and stored in
 * delegates that start as no-op lambdas, but nothing in this class invokes them. Each action
 * method calls S8Debug.LogMethod and then reports failure, so callers can use this controller like
 * any other without null checks. One shared instance is reached through Instance.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
    public class NullBingoCardController : IBingoCardController
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that. Every property is constant,
        /// so the only state callers share through this one object is their event subscriptions.
        /// </summary>
        static NullBingoCardController _instance;
        public static NullBingoCardController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullBingoCardController();
                }
                return _instance;
            }
        }

        public int CardIndex
        {
            get { return 0; }
        }

        public ICollection<int> Numbers
        {
            // A new empty list is built on each read, so a caller that adds to it changes nothing
            // that later reads see.
            get { return new List<int>(); }
        }

        /// <summary>
        /// The backing delegate starts as a do-nothing lambda, so it stays non-null even after
        /// every outside handler is removed. The other events below follow the same pattern.
        /// </summary>
        System.Action<int> _CardBingoed = cardIndex => { return; };
        public event System.Action<int> CardBingoed
        {
            add
            {
                _CardBingoed += value;
            }
            remove
            {
                _CardBingoed -= value;
            }
        }

        public bool IsInteractionDisabled
        {
            // Interaction is reported as disabled while IsLocked stays false, so code that checks
            // only the lock would still see the card as usable.
            get { return true; }
        }

        System.Action _CardLocked = () => { return; };
        public event System.Action CardLocked
        {
            add
            {
                _CardLocked += value;
            }
            remove
            {
                _CardLocked -= value;
            }
        }

        System.Action _CardUnlocked = () => { return; };
        public event System.Action CardUnlocked
        {
            add
            {
                _CardUnlocked += value;
            }
            remove
            {
                _CardUnlocked -= value;
            }
        }

        public bool IsLocked
        {
            get { return false; }
        }

        public bool IsBingoed
        {
            get { return false; }
        }

        public long InvalidBingoDelay
        {
            // Both delay values are zero, so no wait is reported after an invalid bingo.
            get { return 0; }
        }

        public long InvalidBingoDelayRemaining
        {
            get { return 0; }
        }

        public string VoicePrefix
        {
            get
            {
                return string.Empty;
            }
        }

        public int TileCount
        {
            get { return 0; }
        }

        public bool IsAutoDaubOn
        {
            get { return false; }
        }

        System.Action _AutoDaubStarted = () => { return; };
        public event System.Action AutoDaubStarted
        {
            add
            {
                _AutoDaubStarted += value;
            }
            remove
            {
                _AutoDaubStarted -= value;
            }
        }

        System.Action _GameStarted = () => { return; };
        public event System.Action GameStarted
        {
            add
            {
                _GameStarted += value;
            }
            remove
            {
                _GameStarted -= value;
            }
        }

        public GameType GameType
        {
            get
            {
                // The other reference-typed members return null-object instances, but GameType
                // returns null, so callers reading it must handle null.
                return null;
            }
        }

        public IBingoButtonDataSource BingoButtonDataSource
        {
            get { return NullBingoButtonDataSource.Instance; }
        }

        public IBallCallerViewDataSource BallCaller
        {
            get { return NullBallTrain.Instance; }
        }

        BingoCardControllerTileEvent _TileCorrectlyDaubed = (IBingoCardController cardController, IBingoTileData tile) => { return; };
        public event BingoCardControllerTileEvent TileCorrectlyDaubed
        {
            add
            {
                _TileCorrectlyDaubed += value;
            }
            remove
            {
                _TileCorrectlyDaubed -= value;
            }
        }

        BingoCardControllerTileEvent _InvalidDaubPrevented = (IBingoCardController cardController, IBingoTileData tile) => { return; };
        public event BingoCardControllerTileEvent InvalidDaubPrevented
        {
            add
            {
                _InvalidDaubPrevented += value;
            }
            remove
            {
                _InvalidDaubPrevented -= value;
            }
        }

        public bool CanBingo()
        {
            Belsavel.Core.S8Debug.LogMethod();
            // Always false, and Bingo does nothing, so this card can never reach a bingo.
            return false;
        }

        public void Bingo()
        {
            Belsavel.Core.S8Debug.LogMethod();
            return;
        }

        public bool IsNumberCalled(int number)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return false;
        }

        /// <summary>
        /// Daubing, undaubing and SetSpecialTile all report false for any number. No tile state
        /// ever changes, so IsTileDaubed and TileHasSpecialTile stay false.
        /// </summary>
        public bool DaubTile(int number)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return false;
        }

        public bool IsTileDaubed(int number)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return false;
        }

        public bool TileHasSpecialTile(int number)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return false;
        }

        public bool UndaubTile(int number)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return false;
        }

        public bool SetSpecialTile(int number, ISpecialBingoTile specialTile)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return false;
        }

        public bool ShowLocalBingoButton()
        {
            Belsavel.Core.S8Debug.LogMethod();
            return false;
        }

        /// <summary>
        /// Returns the shared null tile for any index, even a negative or out-of-range one, instead
        /// of throwing.
        /// </summary>
        public IBingoTileData GetTileDataAtIndex(int index)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return NullBingoTile.Instance;
        }

        public IBingoTileData[] GetAdjacentTiles(int tileIndex)
        {
            Belsavel.Core.S8Debug.LogMethod();
            // A new zero-length array is returned on each call, so callers that loop over the
            // neighbours simply do nothing.
            return new IBingoTileData[0];
        }

        public IntVector2 GetTileCoordinates(int tileIndex)
        {
            Belsavel.Core.S8Debug.LogMethod();
            // Every index maps to the zero coordinate, and GetTileWithCoordinates maps any
            // coordinate back to the null tile, so a round trip never yields a real tile.
            return IntVector2.Zero;
        }

        public IBingoTileData GetTileWithCoordinates(IntVector2 coords)
        {
            Belsavel.Core.S8Debug.LogMethod();
            return NullBingoTile.Instance;
        }
    }
}
