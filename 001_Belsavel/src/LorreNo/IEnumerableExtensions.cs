/*
 * Hand-written sequence operators on IEnumerable<T>: minimum and maximum, sum, filtering,
 * projection, slicing, searching and conversion to collections. Most walk an explicit enumerator
 * inside a using block so it is disposed even on an early return. The Get...Enumerable methods,
 * Take, TakeLast and Except are lazy iterators that read their source only when iterated, while
 * Where, Select, ToArray, ToList and Cast build a full collection before returning. On an empty
 * source, Min, Max and FirstOrDefault return default(T), whereas First throws.
 */
using System;

using UnityEngine;
using Belsavel.Core;

using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Belsavel.LorreNo
{
    /// <summary>
    /// Necessary extensions to IEnumerable as Mono doesn't use the Linq dlls
    /// included with Unity.
    /// Method documentation can be found
    /// http://msdn.microsoft.com/en-us/library/bb534596%28v=VS.90%29.aspx
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Keeps the best so far and replaces it only when comparison(best, next) is positive. With
        /// ints [4, 2, 7] and a.CompareTo(b): start 4, 2 replaces it, 7 does not, result 2. An
        /// empty sequence gives default(T), which for int is 0, the same as a real minimum of 0.
        /// </summary>
        public static T Min<T>(this IEnumerable<T> enumerable, Comparison<T> comparison)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return default(T);
                }
                T value = enumerator.Current;

                while (enumerator.MoveNext())
                {
                    // will get the first lowest if there are ties
                    if (comparison(value, enumerator.Current) > 0)
                    {
                        value = enumerator.Current;
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Mirror of Min: the kept value is replaced only when it compares strictly less than the
        /// next element.
        /// </summary>
        public static T Max<T>(this IEnumerable<T> enumerable, Comparison<T> comparison)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return default(T);
                }
                T value = enumerator.Current;

                while (enumerator.MoveNext())
                {
                    // will get the first highest if there are ties
                    if (comparison(value, enumerator.Current) < 0)
                    {
                        value = enumerator.Current;
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Calls valueSelector once per element and keeps the key beside the element. For ["ab",
        /// "abc", "xyz"] with length as selector: 2, then 3 replaces it, the second 3 does not,
        /// result "abc".
        /// </summary>
        public static T Max<T>(this IEnumerable<T> enumerable, Func<T, int> valueSelector)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return default(T);
                }
                T value = enumerator.Current;
                int compVal = valueSelector(value);

                while (enumerator.MoveNext())
                {
                    int next = valueSelector(enumerator.Current);
                    // will get the first highest if there are ties
                    if (next > compVal)
                    {
                        value = enumerator.Current;
                        compVal = next;
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Adds each selected value to a running int that starts at 0, so an empty sequence sums to
        /// 0.
        /// </summary>
        public static int Sum<T>(this IEnumerable<T> enumerable, Func<T, int> selector)
        {
            int value = 0;
            using (var enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    value += selector(enumerator.Current);
                }
            }
            return value;
        }

        /// <summary>
        /// This stops reading the source once the range is passed, so Take works on an infinite
        /// sequence. A negative count yields nothing.
        /// </summary>
        public static IEnumerable<T> GetRangeEnumerable<T>(this IEnumerable<T> enumerable, int index, int count)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                // Reads at most index + count elements and yields those at position index and
                // later; e.g. index 2, count 3 over [a, b, c, d, e, f] yields c, d, e. A shorter
                // source ends the loop early through MoveNext.
                for (int i = 0; i < index + count && enumerator.MoveNext(); ++i)
                {
                    if (index <= i)
                    {
                        yield return enumerator.Current;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the predicate in an index-taking lambda that ignores the index.
        /// </summary>
        public static IEnumerable<T> GetWhereEnumerable<T>(this IEnumerable<T> enumerable, Func<T, bool> predicate)
        {
            return enumerable.GetWhereEnumerable((item, index) => predicate(item));
        }

        public static IEnumerable<T> GetWhereEnumerable<T>(this IEnumerable<T> enumerable, Func<T, int, bool> predicate)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                // i counts source positions, not yielded items, so the predicate sees each
                // element's original index.
                for (int i = 0; enumerator.MoveNext(); ++i)
                {
                    if (predicate(enumerator.Current, i))
                    {
                        yield return enumerator.Current;
                    }
                }
            }
        }

        /// <summary>
        /// Same as GetRangeEnumerable from 0, so it is lazy and reads no more than count elements.
        /// </summary>
        public static IEnumerable<T> Take<T>(this IEnumerable<T> enumerable, int count)
        {
            return enumerable.GetRangeEnumerable(0, count);
        }

        /// <returns>The first item from the enumerable or default(T) if the enumerable is empty.</returns>
        public static T TakeFirst<T>(this IEnumerable<T> enumerable)
        {
            // Returns on the first iteration; the foreach disposes its enumerator on that return.
            foreach (var item in enumerable)
            {
                return item;
            }
            return default(T);
        }

        /// <summary>
        /// Starts at list.Count - count, clamped at 0, so a count larger than the list yields the
        /// whole list and a count of 0 or less yields nothing. The list is read when iteration
        /// starts, so changes made before then are seen.
        /// </summary>
        public static IEnumerable<T> TakeLast<T>(this IList<T> list, int count)
        {
            for (int i = Math.Max(list.Count - count, 0); i < list.Count; ++i)
            {
                yield return list[i];
            }
        }

        /// <summary>
        /// Runs the action on every element immediately and in order; nothing is deferred.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    action(enumerator.Current);
                }
            }
        }

        /// <summary>
        /// Eager: the filtered sequence is copied into a new List before returning.
        /// </summary>
        public static List<T> Where<T>(this IEnumerable<T> enumerable, Func<T, bool> predicate)
        {
            return enumerable.GetWhereEnumerable(predicate).ToList();
        }

        public static IEnumerable<TOutput> GetSelectEnumerable<TInput, TOutput>(this IEnumerable<TInput> enumerable, Func<TInput, TOutput> transformation)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    yield return transformation(enumerator.Current);
                }
            }
        }

        /// <summary>
        /// Eager, like Where: the projection runs on every element before the list is returned.
        /// </summary>
        public static List<TOutput> Select<TInput, TOutput>(this IEnumerable<TInput> enumerable, Func<TInput, TOutput> transformation)
        {
            return enumerable.GetSelectEnumerable(transformation).ToList();
        }
        public static List<T> ToList<T>(this IEnumerable<T> enumerable)
        {
            return new List<T>(enumerable);
        }

        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> enumerable)
        {
            return new HashSet<T>(enumerable);
        }

        public static T[] ToArray<T>(this IEnumerable<T> enumerable)
        {
            // Enumerates the source twice, once to count and once to copy, so the source must
            // yield the same elements on both passes; more on the second pass would run past the
            // array.
            int count = enumerable.Count();

            if(count == 0)
            {
                return new T[0];
            }

            T[] array = new T[count];
            using (var enumerator = enumerable.GetEnumerator())
            {
                for (int i = 0; enumerator.MoveNext(); ++i)
                {
                    array[i] = enumerator.Current;
                }
            }
            return array;
        }

        /// <summary>
        /// Uses each element itself as the value.
        /// </summary>
        public static Dictionary<TKey, TSource> ToDictionary<TSource, TKey>(this IEnumerable<TSource> enumerable, Func<TSource, TKey> keySelector)
        {
            return enumerable.ToDictionary(keySelector, x => x);
        }

        public static Dictionary<TKey, TValue> ToDictionary<T, TKey, TValue>(this IEnumerable<T> enumerable, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            var dictionary = new Dictionary<TKey, TValue>();
            using (var enumerator = enumerable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var key = keySelector(enumerator.Current);
                    var value = valueSelector(enumerator.Current);
                    // The indexer overwrites, so a repeated key keeps the value of its last
                    // element; e.g. keying ["apple", "avocado"] by first letter ends with 'a'
                    // mapped to "avocado".
                    dictionary[key] = value;
                }
            }
            return dictionary;
        }

        #region From http://referencesource.microsoft.com/#System.Core/System/Linq/Enumerable.cs
        /// <summary>
        /// Throws on a null source and on an empty sequence instead of returning default.
        /// </summary>
        public static TSource First<TSource>(this IEnumerable<TSource> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("IEnumerable.First(): source is null.");
            }
            using(var enumerator = source.GetEnumerator())
            {
                if(!enumerator.MoveNext())
                {
                    throw new InvalidOperationException("IEnumerable.First(): The source sequence is empty.");
                }
                return enumerator.Current;
            }
        }

        /// <summary>
        /// Stops at the first element the predicate accepts; when none does, default(TSource) is
        /// returned.
        /// </summary>
        public static TSource FirstOrDefault<TSource>(this IEnumerable<TSource> source, Predicate<TSource> predicate)
        {
            if (source == null)
            {
                throw new ArgumentNullException("IEnumerable.First(): source is null.");
            }
            using (var enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if(predicate(enumerator.Current))
                    {
                        return enumerator.Current;
                    }
                }
            }
            return default(TSource);
        }

        public static TSource FirstOrDefault<TSource>(this IEnumerable<TSource> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("IEnumerable.FirstOrDefault(): source is null.");
            }
            using (var enumerator = source.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return default(TSource);
                }
                return enumerator.Current;
            }
        }
        
        public static bool Contains<TSource>(this IEnumerable<TSource> source, TSource value)
        {
            if (source == null)
            {
                throw new ArgumentNullException("IEnumerable.Contains(): source is null.");
            }
            foreach(var temp in source)
            {
                // Uses the default equality comparer, so a null element is compared safely.
                if(EqualityComparer<TSource>.Default.Equals(temp, value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <returns>True if any element in the source collection matches the criteria checked in the matcher.
        /// False if collection is empty.</returns>
        public static bool Any<TSource>(this IEnumerable<TSource> source, Predicate<TSource> matcher)
        {
            if (source == null)
            {
                throw new ArgumentNullException("IEnumerable.Any(): source is null.");
            }
            if (matcher == null)
            {
                throw new ArgumentNullException("IEnumerable.Any(): matcher is null.");
            }
            // Stops at the first accepted element; later elements are never read.
            using (var enumerator = source.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    if(matcher(enumerator.Current))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <returns>True if every element in the source collection matches the criteria checked in the matcher.
        /// True if collection is empty.</returns>
        public static bool All<TSource>(this IEnumerable<TSource> source, Predicate<TSource> matcher)
        {
            // Any searches for an element that fails the matcher and stops at the first one;
            // finding none, including on an empty source, makes All true.
            return !source.Any(s => !matcher(s));
        }

        /// <returns>The number of elements in the source.</returns>
        public static int Count<TSource>(this IEnumerable<TSource> source)
        {
            if(source == null)
            {
                throw new ArgumentNullException("IEnumerable.Count(): source is null.");
            }
            // Counts by walking the whole sequence, even when the source is a list that knows its
            // size.
            int count = 0;
            using (var enumerator = source.GetEnumerator())
            {
                while(enumerator.MoveNext())
                {
                    count++;
                }
            }
            return count;
        }

        /// <returns>An IEnumerable that has been cast to type TResult if successful.</returns>
        public static IEnumerable<TResult> Cast<TResult>(this IEnumerable source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("IEnumerable.Cast(): source is null.");
            }
            // Eager despite the IEnumerable return type: every element is cast into a new List
            // first, so a bad element throws at the call, not during later iteration.
            var newEnumerable = new List<TResult>();
            var enumerator = source.GetEnumerator();
            while (enumerator.MoveNext())
            {
                try
                {
                    var resultCast = (TResult)enumerator.Current;
                    newEnumerable.Add(resultCast);
                }
                catch (InvalidCastException)
                {
                    throw new InvalidCastException(string.Format("IEnumerable.Cast(): An element in the sequence cannot be cast to type {0}.", typeof(TResult).Name));
                }
            }
            return newEnumerable;
        }

        public static IEnumerable<TSource> Except<TSource>(this IEnumerable<TSource> first, IEnumerable<TSource> second)
        {
            // The iterator body runs only when enumeration starts, so second is read into the set
            // then, not at the call.
            HashSet<TSource> elementsInSecond = new HashSet<TSource>(second);
            foreach (TSource element in first)
            {
                // Each element of first is tested on its own, so a repeated element absent from
                // second is yielded every time it appears.
                if(!elementsInSecond.Contains(element))
                {
                    yield return element;
                }
            }
        }

        public static IEnumerable<TSource> ExceptNotUnique<TSource>(this IEnumerable<TSource> first, IEnumerable<TSource> second)
        {
            // Built from second on the first MoveNext, because this iterator body is deferred like
            // Except.
            CountMap<TSource> elementsInSecondCollection = new CountMap<TSource>(second);
            using (var iterator = first.GetEnumerator())
            {
                while (iterator.MoveNext())
                {
                    // An element is yielded only while its count is 0 or less, and Decrement is
                    // called for every element of first, whether or not it was yielded.
                    int numberOfOccurrencesLeft = elementsInSecondCollection.GetCount(iterator.Current);
                    if (numberOfOccurrencesLeft <= 0)
                    {
                        yield return iterator.Current;
                    }
                    elementsInSecondCollection.Decrement(iterator.Current);
                }
            }
        }

        #endregion
    }
}
