using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Core
{
    public static class HashSetExtensions
    {
        /// <summary>
        /// UnionWith throws on a null collection; this wrapper turns that case into a no-op.
        /// </summary>
        public static void UnionWithIfNotNull<T>(this HashSet<T> set, IEnumerable<T> collection)
        {
            if (collection == null)
            {
                return;
            }

            set.UnionWith(collection);
        }

        /// <returns>true if the element is not null and has been passed to the HashSet object; false if element is null.</returns>
        public static bool AddIfNotNull<T>(this HashSet<T> set, T element)
        {
            if (element == null)
            {
                return false;
            }

            // Returns true even when the element was already present, because the result of Add is
            // ignored.
            set.Add(element);
            return true;
        }
    }
}
