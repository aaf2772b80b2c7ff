using UnityEngine;

/// <summary>
/// Copies of prefabs placed under a parent, as the screens build their icons and artwork.
/// </summary>
public static class GameObjectExtension
{
    /// <summary>
    /// A copy of the object under the parent (at the root when null), keeping the original's local
    /// position and scale.
    /// </summary>
    public static GameObject Clone(this GameObject self, Transform parent = null)
    {
        var go = Object.Instantiate(self);
        go.transform.SetParent(parent);
        go.transform.localPosition = self.transform.localPosition;
        go.transform.localScale = self.transform.localScale;
        return go;
    }

    public static T CloneAndGetComponent<T>(this GameObject self, Transform parent = null) where T : Component
    {
        return self.Clone(parent).GetComponent<T>();
    }

    public static T CloneAndGetComponent<T>(this GameObject self, GameObject parent) where T : Component
    {
        return self.CloneAndGetComponent<T>(parent.transform);
    }
}
