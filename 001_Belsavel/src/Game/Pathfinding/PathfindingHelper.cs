using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
    /// <summary>
    /// Pathfinding helper contains all of the logic for doing pathfinding calculations.
    /// </summary>
    public class PathfindingHelper
    {
        public static IList<PathfindingCharacterPath> GetConnectedPaths(IBingoCardController cardController, IBingoTileData tile) 
        {
            return GetConnectedPaths(cardController, tile, 0);
        }

        private static List<PathfindingCharacterPath> GetConnectedPaths(IBingoCardController cardController, IBingoTileData currentTile, int visitedTileMask)
        {
            // The mask has 32 bits, so tile indices are folded with & 0x1F; indices 0 and 32 would
            // share a bit.
            visitedTileMask |= (1 << (currentTile.Index & 0x1F));

            var adjacentTiles = cardController.GetAdjacentTiles(currentTile.Index);
            var currentTileCoords = cardController.GetTileCoordinates(currentTile.Index);
            var pathsToTile = new List<PathfindingCharacterPath>();

            for(var i = 0; i < adjacentTiles.Length; i++)
            {
                var adjacentTile = adjacentTiles[i];
                if(IsTileAlreadyVisited(adjacentTile, visitedTileMask))
                {
                    continue;
                }

                if(!adjacentTile.IsCorrectlyDaubed)
                {
                    continue;
                }

                // The mask is passed by value, so each branch has its own visited set and the same
                // tile may appear in several returned paths.
                var incrementalPaths = GetConnectedPaths(cardController, adjacentTile, visitedTileMask);
                for(var j = 0; j < incrementalPaths.Count; j++)
                {
                    var incrementalPath = incrementalPaths[j];
                    // Every returned path starts at the tile it was grown from, so paths from the
                    // public overload begin at the given tile.
                    incrementalPath.PrependPosition(currentTileCoords);
                    pathsToTile.Add(incrementalPath);
                }
            }

            // A dead end still yields a one-position path so callers always get at least one path.
            if(pathsToTile.IsEmpty())
            {
                var singlePoint = new PathfindingCharacterPath();
                singlePoint.AddPosition(currentTileCoords);
                pathsToTile.Add(singlePoint);
            }

            return pathsToTile;
        }
        
        /// <summary>
        /// Returns whether or not the two tiles are connected. Tiles connected together means that there is a traversable path between first and second.
        /// </summary>
        public static bool AreTilesConnected(IBingoCardController cardController, IBingoTileData first, IBingoTileData second) 
        {
            return AreTilesConnectedInternal(cardController, first, second, 0);
        }

        private static bool AreTilesConnectedInternal(IBingoCardController cardController, IBingoTileData first, IBingoTileData second, int visitedTileMask)
        {
            if(first == null || !first.IsValid())
            {
                return false;
            }

            if(second == null)
            {
                return false;
            }

            if(first.Index == second.Index)
            {
                return true;
            }

            var adjacentTiles = cardController.GetAdjacentTiles(first.Index);
            for(var i = 0; i < adjacentTiles.Length; i++)
            {
                if(IsTileAlreadyVisited(adjacentTiles[i], visitedTileMask))
                {
                    continue;
                }

                // Unlike GetConnectedPaths, undaubed neighbours are also marked visited, and the
                // mask is shared across siblings within this call.
                visitedTileMask |= (1 << (adjacentTiles[i].Index & 0x1F));
                if(!adjacentTiles[i].IsCorrectlyDaubed)
                {
                    continue;
                }

                if(AreTilesConnectedInternal(cardController, adjacentTiles[i], second, visitedTileMask))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the shortest path to the closest tile and returns a path candidate.
        /// This will include some metadata about the path candidate.
        /// <see cref="PathfindingHelper.PathCandidate"/>
        /// </summary>
        public static PathCandidate GetShortestPathToClosestTile(IBingoCardController cardController, IBingoTileData fromTile, IList<IntVector2> targetCoordinates, HashSet<IntVector2> blacklistedCoords = null)
        {
            // Null means no positions are excluded.
            blacklistedCoords = blacklistedCoords ?? new HashSet<IntVector2>();

            var connectedPaths = GetConnectedPaths(cardController, fromTile);
            var minPriorityQueue = new MinPriorityQueue<PathCandidate>();

            var fromTileCoordinates = cardController.GetTileCoordinates(fromTile.Index);

            // enqueue empty candidates
            for(var i = 0; i < targetCoordinates.Count; i++)
            {
                // Seeds one empty candidate per target, so with no reachable improvement the
                // result is an empty path that stays at the start tile.
                var relativeTileDistance = RelativeTileDistance(fromTileCoordinates, targetCoordinates[i]);
                var empty = PathCandidate.MakeEmpty(fromTileCoordinates, relativeTileDistance);
                minPriorityQueue.Add(empty);
            }

            // check paths for their candidates
            for(var i = 0; i < connectedPaths.Count; i++)
            {
                using (var pathEnumerator = connectedPaths[i].GetEnumerator())
                {
                    for(var j = 0; pathEnumerator.MoveNext(); j++)
                    {
                        var currentPosition = pathEnumerator.Current;

                        // calculate the distance from the given tile to all target tiles
                        for(var k = 0; k < targetCoordinates.Count; k++)
                        {
                            var distance = RelativeTileDistance(currentPosition, targetCoordinates[k]);
                            // Blacklisted positions are skipped for every target, so no candidate
                            // ends on them.
                            if (blacklistedCoords.Contains(currentPosition))
                            {
                                continue;
                            }

                            // only add potential candidates if it makes sense to do so
                            // if the current position is closer
                            if(distance <= minPriorityQueue.Peek().distance)
                            {
                                // startIndex is always 0 and endIndex is j, so the candidate is
                                // the path prefix up to and including this position.
                                var candidate = new PathCandidate(currentPosition, distance, 0, j, connectedPaths[i]);
                                minPriorityQueue.Add(candidate);
                            }
                        }
                    }
                }
            }

            if(minPriorityQueue.IsEmpty())
            {
                return PathCandidate.MakeEmpty(fromTileCoordinates, 0);
            }

            return minPriorityQueue.Peek();
        }

        /// <summary>
        /// Gets the relative tile distance between tile coordinates.
        /// </summary>
        private static double RelativeTileDistance(IntVector2 fromTile, IntVector2 toTile) 
        {
            // Manhattan distance: from (1,2) to (4,0) is 3 + 2 = 5.
            return Math.Abs(toTile.x - fromTile.x) + Math.Abs(toTile.y - fromTile.y);
        }

        /// <summary>
        /// Returns whether or not the given tile has already been visited. The visitedTileMask is effectively a set of tiles that have been visited.
        /// This allows us to stop traveling past tiles that do not make sense viiting.
        /// </summary>
        private static bool IsTileAlreadyVisited(IBingoTileData tileData, int visitedTileMask)
        {
            // This check does not fold the index with & 0x1F like the setters do.
            return (visitedTileMask & (1 << tileData.Index)) > 0;
        }

        /// <summary>
        /// The path candidate struct, simply data about a specific path.
        /// </summary>
        public struct PathCandidate : IComparable
        {
            /// <summary>
            /// The target coordinate for this candidate.
            /// </summary>
            public readonly IntVector2 targetCoords;

            /// <summary>
            /// The relative tile distance from the tile it starts from and the tile closest to that tile.
            /// </summary>
            public readonly double distance;

            /// <summary>
            /// The start index in the path to start in the given path.
            /// This way we don't have to store duplicates of the path 
            /// if we only need a segment of a given path.
            /// </summary>
            public readonly int startIndex;

            /// <summary>
            /// The end index in the path to start in hte given path.
            /// This way we don't have to store duplicates of the path
            /// if we only need a segment of a given path.
            /// </summary>
            public readonly int endIndex;

            /// <summary>
            /// The path this candidate is suggesting.
            /// </summary>
            public readonly PathfindingCharacterPath path;

            /// <summary>
            /// Initializes a new instance of the <see cref="PathCandidate"/> struct.
            /// </summary>
            public PathCandidate(IntVector2 targetCoords, double distance, int startIndex, int endIndex, PathfindingCharacterPath path)
            {
                this.startIndex = startIndex;
                this.endIndex = endIndex;
                this.path = path;
                this.distance = distance;
                this.targetCoords = targetCoords;
            }

            /// <summary>
            /// The length of the path.
            /// </summary>
            public int Length
            {
                get
                {
                    // Both bounds inclusive: indices 0 to 3 give length 4; an empty candidate
                    // reports 1.
                    return this.endIndex - this.startIndex + 1;
                }
            }

            /// <summary>
            /// Makes an empty candidate.
            /// </summary>
            /// <returns>The path candidate</returns>
            public static PathCandidate MakeEmpty(IntVector2 fromCoords, double distance)
            {
                return new PathCandidate(fromCoords, distance, 0, 0, new PathfindingCharacterPath());
            }

            /// <summary>
            /// Compares this instance against another path candidate. This function is used directly by the min priority queue.
            /// </summary>
            public int CompareTo(object obj)
            {
                // Ordering is by distance first, then by shorter segment; casting a
                // non-PathCandidate throws.
                var target = (PathCandidate)obj;
                if(distance != target.distance)
                {
                    return distance.CompareTo(target.distance);
                }

                return Length.CompareTo(target.Length);
            }
        }
    }
}
