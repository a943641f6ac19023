using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;
using Pathfinding.BingoTiles;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Pathfinding
{
	public class PathfindingTileTests
	{
		static PathfindingCardTargetTileMessage Target(int tileIndex)
		{
			// Builds a target message with target id 1 and capacity 1 at the given tile index;
			// only the index varies between uses.
			return new PathfindingCardTargetTileMessage { targetTileId = 1, capacity = 1, pathfindingCardTileMessage = new PathfindingCardTileMessage { tileIndex = tileIndex } };
		}

		/// <summary>A tile that only knows its index (the delegates read no more).</summary>
		class Tile : IBingoTile
		{
			public Tile(int index) { Index = index; }
			public event BingoTileEvent TileCorrectlyDaubed { add { } remove { } }
			public event BingoTileEvent TileIncorrectlyDaubed { add { } remove { } }
			public event BingoTileEvent TileUndaubed { add { } remove { } }
			public event SpecialBingoTileEvent SpecialTileActivated { add { } remove { } }
			public event SpecialBingoTileEvent SpecialTileCollected { add { } remove { } }
			public int Index { get; private set; }
			public int Number { get { return 0; } }
			public bool IsCorrectlyDaubed { get { return false; } }
			public bool IsDaubed { get { return false; } }
			public bool IsNumberHidden { get { return false; } }
			public bool ShouldShowSpecialTiles { get { return false; } }
			public System.Collections.Generic.List<Belsavel.Rewards.IReward> Rewards { get { return null; } }
			public System.Collections.Generic.List<ISpecialBingoTile> SpecialTiles { get { return null; } }
			public bool CanDaub() { return false; }
			public bool Daub(bool correctlyDaubed) { return false; }
			public bool CanForceDaub() { return false; }
			public bool ForceDaub() { return false; }
			public bool Undaub() { return false; }
			public bool SetSpecialTile(ISpecialBingoTile specialTile) { return false; }
			public void Dispose() { }
		}

		/// <summary>
		/// The second constructor argument (2) is the first key of HasCharacterTile and
		/// HasTargetTile, and the tile index is the second.
		/// </summary>
		[Fact]
		public void Character_and_target_tiles_join_the_registry_when_their_tiles_are_made_and_leave_it_when_disposed()
		{
			// The registry is static, so it is cleared first; otherwise entries left by earlier
			// tests could make the Has checks pass without this test's delegates.
			PathfindingRegistry.ClearRegisteredData();
			var character = new PathfindingCardCharacterTile(new PathfindingCardCharacterTileMessage { characterTileId = 3, pathfindingCardTileMessage = new PathfindingCardTileMessage { tileIndex = 0 } }, 2);
			var target = new PathfindingCardTargetTile(Target(8), 2);
			IPathfindingCardCharacterTile heard = null;
			System.Action<IPathfindingCardCharacterTile> listener = c => heard = c;
			// The listener is attached only around the two HandleTileInstantiated calls and
			// detached before the asserts, so the static event keeps no handler from this test.
			PathfindingRegistry.CharacterTileRegistered += listener;

			var characterDelegate = new PathfindingCharacterBingoTileDelegate(character);
			var targetDelegate = new PathfindingTargetBingoTileDelegate(target);
			characterDelegate.HandleTileInstantiated(new Tile(0));
			targetDelegate.HandleTileInstantiated(new Tile(8));
			PathfindingRegistry.CharacterTileRegistered -= listener;

			Assert.Same(character, heard);
			Assert.True(PathfindingRegistry.HasCharacterTile(2, 0));
			Assert.True(PathfindingRegistry.HasTargetTile(2, 8));
			// After both delegates are disposed, the same lookups must fail.
			characterDelegate.Dispose();
			targetDelegate.Dispose();
			Assert.False(PathfindingRegistry.HasCharacterTile(2, 0));
			Assert.False(PathfindingRegistry.HasTargetTile(2, 8));
		}

		/// <summary>
		/// Setting Unique switches UseUniqueBackgroundForConnectedTiles. AssetData builds new asset
		/// data on every read, with prefix "path_" and background "path_bg".
		/// </summary>
		class Room : IPathfindingRoom
		{
			public bool Unique;
			public bool CanCharacterContinueMoving { get { return false; } }
			public bool UseUniqueBackgroundForConnectedTiles { get { return Unique; } }
			public int TutorialId { get { return 0; } }
			public IPathfindingCard LoadCardByIndex(int cardIndex) { return null; }
			public IPathfindingRoomAssetData AssetData
			{
				get { return new PathfindingRoomAssetData(new PathfindingRoomAssetDataMessage { connectedImagePrefix = "path_", uniqueBackgroundImage = "path_bg" }); }
			}
		}

		[Fact]
		public void A_daub_image_is_named_by_the_daubed_neighbours_unless_the_room_uses_one_background()
		{
			var room = new Room();
			var provider = new RoomAssetBasedDaubTileImageProvider(room);

			// The expected name is the prefix followed by the combined flags as a number:
			// Left|Right gives 12, and None gives 0.
			Assert.Equal("path_12", provider.GetDaubTileImageWithAdjacencyMask(DirectionFlag.Left | DirectionFlag.Right));
			Assert.Equal("path_0", provider.GetDaubTileImageWithAdjacencyMask(DirectionFlag.None));
			// Once the room uses one background, any mask gives "path_bg".
			room.Unique = true;
			Assert.Equal("path_bg", provider.GetDaubTileImageWithAdjacencyMask(DirectionFlag.Up));
		}

		[Fact]
		public void Pausing_after_an_empty_move_that_started_the_next_one_gives_the_next_ones_offset()
		{
			Engine.Reset();
			var character = Object.Instantiate(Resources.Load<GameObject>("PathfindingCharacter")).GetComponent<PathfindingCharacterMoveHandlingBehaviour>();
			// One frame is run so the new character exists in a running scene before any command
			// reaches it.
			Engine.Run(1);
			IPathfindingCharacterCommand step = new PathfindingCharacterMoveCommand(IntVector2.Zero);
			step.Append(new IntVector2(1, 0));
			IPathfindingCharacterCommand start = new PathfindingCharacterMoveCommand(IntVector2.Zero);
			// The empty start move starts step from its completion callback, so step, with offset
			// (1,0), becomes the running command.
			start.CommandCompleteCallback = done => character.ExecuteCommand(step);

			character.ExecuteCommand(start);

			// Pausing reports the running command's offset, which is step's (1,0) and not start's
			// zero.
			Assert.Equal(new IntVector2(1, 0), character.PauseMovement());
		}
	}
}
