using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game.Bingo {
	/// <summary>
	/// Daub and lookup methods take a tile number, while tile data, adjacency and coordinate
	/// methods take an index.
	/// </summary>
	public interface IBingoCardController {

		event System.Action<int> CardBingoed;                       // fired when the card has bingo'ed
		event System.Action CardLocked;                             // fired when our card is locked
		event System.Action CardUnlocked;                           // fired when our card is "unlocked" after being bingoed
		event System.Action AutoDaubStarted;                        // Fired when Auto Daub has started.
		event System.Action GameStarted;
		event BingoCardControllerTileEvent TileCorrectlyDaubed;     // fired when a tile is daubed
		event BingoCardControllerTileEvent InvalidDaubPrevented;    // fired when an invalid daub is prevented


        ICollection<int> Numbers //our cards number
		{ get; }

        int CardIndex
		{ get; }
		bool IsInteractionDisabled
		{ get; }
        bool IsLocked //if our card is locked
		{ get; }
        bool IsBingoed //if our card is bingoed
		{ get; }
        /// <summary>
        /// Measured in milliseconds and stored as a long, so 2500 means two and a half seconds.
        /// </summary>
        long InvalidBingoDelay //the ms before we can bingo on an invalid bingo
		{ get; }
        long InvalidBingoDelayRemaining //the seconds remaining before our invalid bingo delay could be active
		{ get; }
        string VoicePrefix
        { get; }
        int TileCount //number of tiles in our card
		{ get; }
        bool IsAutoDaubOn //if our card is set to auto daub
		{ get; }
		IBingoButtonDataSource BingoButtonDataSource { get; }
		GameType GameType { get;}

		bool IsNumberCalled(int number); //if the card has the number
        bool IsTileDaubed(int number); //returns true if the tile is daubed
		bool TileHasSpecialTile(int number); // Returns true if the tile at the index contains a special tile
		bool DaubTile(int number); //returns whether we were able to daub the card
		/// <summary>
		/// Returns a bool like DaubTile, and both take the tile number.
		/// </summary>
		bool UndaubTile(int number);
		bool SetSpecialTile(int number, ISpecialBingoTile specialTile); // sets a special tile on the given index
		/// <summary>
		/// ShowLocalBingoButton and CanBingo are separate checks, and neither need imply the other.
		/// </summary>
		bool ShowLocalBingoButton();
		bool CanBingo();
		/// <summary>
		/// Returns nothing, so read IsBingoed or listen for CardBingoed to learn the outcome.
		/// </summary>
		void Bingo();
        IBingoTileData GetTileDataAtIndex(int index); //returns the tile data at the index
        IBallCallerViewDataSource BallCaller //Returns the ball caller view which gives various callback on the balls.
		{ get; }
        IBingoTileData[] GetAdjacentTiles(int tileIndex); //returns the adjacent tiles to a given tile
		IntVector2 GetTileCoordinates(int tileIndex);
		/// <summary>
		/// Works the other way from GetTileCoordinates: it takes grid coordinates and returns the
		/// tile at that spot.
		/// </summary>
		IBingoTileData GetTileWithCoordinates(IntVector2 coords);
	}
}
