using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    /// <summary>
    /// PathfindingCharacterPath represents the path a character takes. It holds the current path and abstracts away
    /// it's implementation details.
    /// </summary>
    public struct PathfindingCharacterPath : IEnumerable, IEnumerable<IntVector2>
    {
        /// <summary>
        /// Created lazily through Path, so a default-constructed struct works without a
        /// constructor; copies made before the first access do not share one list.
        /// </summary>
        private LinkedList<IntVector2> _path;

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public LinkedList<IntVector2> Path
        {
            get
            {
                if (_path == null)
                {
                    _path = new LinkedList<IntVector2>();
                }

                return _path;
            }
        }

        public IntVector2 Origin
        {
            get
            {
                // An empty path reports IntVector2.Zero rather than throwing, so callers cannot
                // tell an empty path from one that starts at the origin.
                if (IsEmpty())
                {
                    return IntVector2.Zero;
                }

                return Path.First.Value;
            }
        }

        public IntVector2 Target
        {
            get
            {
                if (IsEmpty())
                {
                    return IntVector2.Zero;
                }

                return Path.Last.Value;
            }
        }

        /// <summary>
        /// Clone this instance.
        /// </summary>
        public PathfindingCharacterPath Clone()
        {
            // Builds a new list position by position so the clone does not share nodes with this
            // path; a plain struct copy would share the same LinkedList once it exists.
            var clonedPath = new PathfindingCharacterPath();
            foreach(var position in Path)
            {
                clonedPath.AddPosition(position);
            }

            return clonedPath;
        }

        /// <summary>
        /// Appends a position to the path. The character should walk to this position.
        /// </summary>
        public void AddPosition(IntVector2 position)
        {
            Path.AddLast(position);
        }

        /// <summary>
        /// Appends a path from a specific start index to an end index.
        /// </summary>
        public void AddPath(PathfindingCharacterPath path, int startIndex, int endIndex)
        {
            // Both bounds are inclusive; indices past the end simply yield nothing more.
            using (var pathEnumerator = path.GetEnumerator(startIndex, endIndex))
            {
                while (pathEnumerator.MoveNext())
                {
                    AddPosition(pathEnumerator.Current);
                }
            }
        }

        /// <summary>
        /// Prepends a position to the path. The character will first be going to that position before going to the rest of the path.
        /// </summary>
        public void PrependPosition(IntVector2 position)
        {
            Path.AddFirst(position);
        }

        /// <summary>
        /// Returns whether or not the path contains the specified x and y coordinates.
        /// </summary>
        public bool ContainsPoint(IntVector2 point)
        {
            return Path.Contains(point);
        }

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        public bool IsEmpty()
        {
            return Path.Count == 0;
        }

        /// <summary>
        /// Gets the enumerator for this path.
        /// </summary>
        public IEnumerator<IntVector2> GetEnumerator()
        {
            // On an empty path this asks for indices 0 to -1, which yields nothing.
            return GetEnumerator(0, Path.Count - 1);
        }

        /// <summary>
        /// Gets an enumerator of indices from startIndex to endIndex.
        /// Both bounds are included.
        /// Example: Enumerating indices 0 to 3 will yield positions: 0, 1, 2, 3
        /// </summary>
        public IEnumerator<IntVector2> GetEnumerator(int startIndex, int endIndex)
        {
            var enumerator = Path.GetEnumerator();
            // The bound check sits in the loop condition so enumeration stops right after endIndex
            // instead of walking the rest of the list.
            for (var i = 0; enumerator.MoveNext() && i <= endIndex; i++)
            {
                if (i >= startIndex && i <= endIndex)
                {
                    yield return enumerator.Current;
                }
            }
        }

        /// <summary>
        /// Gets a reversed enumerator between two indices. This will return a lazy enumerator and hold a copy of the data.
        /// If there is a large number of indices, this could be a costly operation.
        /// For example: Enumerating indices 3 to 0 will yield positions: 3, 2, 1, 0
        /// </summary>
        public IEnumerator<IntVector2> GetReverseEnumerator(int startIndex, int endIndex)
        {
            // The linked list can only be walked forward, so the range is buffered and popped to
            // reverse it; startIndex is the higher index here.
            var positions = new Stack<IntVector2>();
            var enumerator = Path.GetEnumerator();
            for (var i = 0; enumerator.MoveNext() && i <= startIndex; i++)
            {
                if (i >= endIndex && i <= startIndex)
                {
                    positions.Push(enumerator.Current);
                }
            }

            while (positions.Count > 0) 
            {
                yield return positions.Pop();
            }
        }

        /// <summary>
        /// Gets a position index.
        /// </summary>
        public int GetPositionIndex(IntVector2 position)
        {
            var node = Path.First;
            var index = 0;
            while(node != null)
            {
                if(node.Value == position)
                {
                    return index;
                }

                node = node.Next;
                index++;
            }

            // -1 means the position is not on the path; for repeated positions the first index is
            // returned.
            return -1;
        }

        /// <summary>
        /// Determines whether this instance is path is equal to another path.
        /// </summary>
        public bool IsEqual(PathfindingCharacterPath other)
        {
            // Counts are checked first so the paired walk below never stops early on one list and
            // reports a prefix as equal.
            if(Path.Count != other.Path.Count)
            {
                return false;
            }

            using(var thisPathEnumerator = Path.GetEnumerator())
            using(var otherPathEnumerator = other.Path.GetEnumerator())
            {
                while(thisPathEnumerator.MoveNext() && otherPathEnumerator.MoveNext())
                {
                    if(thisPathEnumerator.Current != otherPathEnumerator.Current)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        public override string ToString()
        {
            return Path.ToString();
        }
    }
}
