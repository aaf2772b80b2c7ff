// Stand-in for System.LinqEx, a LINQ extension library: the standard operators come from System.Linq;
// here are only its two extras that the game calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.LinqEx
{
    public static class LinqEx
    {
        /// <summary>Pairs the two sequences by position, as far as the shorter one goes.</summary>
        public static IEnumerable<TResult> Select<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> selector)
        {
            return first.Zip(second, selector);
        }

        /// <summary>The characters as one string.</summary>
        public static string ToStringForChars(this IEnumerable<char> chars)
        {
            return new string(chars.ToArray());
        }
    }
}
