/*
 * Stands in for a real pathfinding card: every member logs the call and reports an empty card,
 * with zero counts, no tiles and card index 0.
 */
namespace Belsavel.Game.Pathfinding {

	using Core;
	using Bingo;
	using System.Collections.Generic;
	
	public class NullPathfindingCard : IPathfindingCard {
		
		/// <summary>
		/// Set on the first read of Instance and reused after that; the public constructor still
		/// lets callers make separate instances.
		/// </summary>
		private static NullPathfindingCard _instance = null;
		
		public NullPathfindingCard() {
		}
		
		public static NullPathfindingCard Instance {
			get {
				if( _instance == null ) {
					_instance = new NullPathfindingCard();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Each read builds a new empty dictionary, so anything a caller adds never shows up on
		/// later reads.
		/// </summary>
		public Dictionary<int, IPathfindingCardTargetTile> TargetTiles {
			get {
				S8Debug.LogMethod();
				return new Dictionary<int, IPathfindingCardTargetTile>();
			}
		}
		
		public int WinConditionTargetCount {
			get {
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public Dictionary<int, ISpecialBingoTile> SpecialTiles {
			get {
				S8Debug.LogMethod();
				return new Dictionary<int, ISpecialBingoTile>();
			}
		}
		
		public int CardIndex {
			get {
				S8Debug.LogMethod();
				return 0;
			}
		}
		
		public Dictionary<int, IPathfindingCardCharacterTile> CharacterTiles {
			get {
				S8Debug.LogMethod();
				return new Dictionary<int, IPathfindingCardCharacterTile>();
			}
		}
		
		public int WinConditionCharacterCount {
			get {
				S8Debug.LogMethod();
				return 0;
			}
		}

	}
	
}	// namespace
