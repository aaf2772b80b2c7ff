using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The children of a transform as a sequence, as the screens hand them out.
/// </summary>
public static class TransformExtension
{
    /// <summary>The direct children, in order.</summary>
    public static IEnumerable<Transform> GetChildren(this Transform self)
    {
        foreach (Transform child in self)
        {
            yield return child;
        }
    }
}
