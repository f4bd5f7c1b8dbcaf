/*
 * LINQ-style extensions over sequences that pair neighbouring items, pick the item with the
 * smallest or largest key, and find the most frequent value. Mode is built on MaxBy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SmartApp.Utility
{
    public static class IEnumerableEx
    {
        /// <summary>
        /// Yields one result per adjacent pair, so n items give n - 1 results: [1, 4, 9] with (a,
        /// b) =&gt; b - a gives [3, 5]. Empty or one-item input gives nothing, and the source is
        /// read lazily in a single pass.
        /// </summary>
        public static IEnumerable<TResult> Pairwise<T, TResult>(this IEnumerable<T> enumerable, Func<T, T, TResult> selector)
        {
            using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    yield break;

                T previous = enumerator.Current;
                while (enumerator.MoveNext())
                {
                    yield return selector(previous, enumerator.Current);
                    previous = enumerator.Current;
                }
            }
        }
        public static T MinBy<T, TKey>(this IEnumerable<T> enumerable, Func<T, TKey> selector)
            where TKey : IComparable<TKey>
        {
            bool first = true;
            TKey minKey = default;
            T minItem = default;
            foreach (T item in enumerable)
            {
                TKey key = selector(item);
                // The first flag takes the first item without comparing it to the default key, and
                // the strict less-than keeps the earliest item among equal minima.
                if (first || (key.CompareTo(minKey) < 0))
                {
                    minKey = key;
                    minItem = item;
                    first = false;
                }
            }

            if (first) throw new InvalidOperationException("Cannot call MinBy on an empty sequence");

            return minItem;
        }
        public static T MinByOrDefault<T, TKey>(this IEnumerable<T> enumerable, Func<T, TKey> selector)
            where TKey : IComparable<TKey>
        {
            bool first = true;
            TKey minKey = default;
            T minItem = default;
            foreach (T item in enumerable)
            {
                TKey key = selector(item);
                if (first || (key.CompareTo(minKey) < 0))
                {
                    minKey = key;
                    minItem = item;
                    first = false;
                }
            }

            // Empty input returns default(T), which looks the same as a real minimum that happens
            // to hold the default value.
            if (first) return default(T);

            return minItem;
        }

        public static T MaxBy<T, TKey>(this IEnumerable<T> enumerable, Func<T, TKey> selector) 
            where TKey : IComparable<TKey>
        {
            bool first = true;
            TKey maxKey = default;
            T maxItem = default;
            foreach (T item in enumerable)
            {
                TKey key = selector(item);
                // The strict greater-than keeps the earliest item among equal maxima.
                if (first || key.CompareTo(maxKey) > 0)
                {
                    maxKey = key;
                    maxItem = item;
                    first = false;
                }
            }

            if (first) throw new InvalidOperationException("Cannot call MaxBy on an empty sequence");

            return maxItem;
        }

        /// <summary>
        /// Groups equal values and returns the key of the largest group. GroupBy orders groups by
        /// first appearance, so ties go to the value seen first: [2, 3, 3, 2] gives 2. Empty input
        /// throws from MaxBy.
        /// </summary>
        public static T Mode<T>(this IEnumerable<T> enumerable)
            where T : IComparable<T>
        {
            return enumerable
                .GroupBy(t => t)
                .MaxBy(g => g.Count())
                .Key;
        }
    }
}
