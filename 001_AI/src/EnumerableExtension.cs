using System;
using System.Collections.Generic;

/// <summary>
/// Runs an action on each element of a sequence, as the screens do with their parts.
/// </summary>
public static class EnumerableExtension
{
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var x in source)
        {
            action(x);
        }
    }

    /// <summary>The action gets each element with its index, from 0.</summary>
    public static void ForEachIndex<T>(this IEnumerable<T> source, Action<T, int> action)
    {
        int i = 0;
        foreach (var x in source)
        {
            action(x, i++);
        }
    }
}
