using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens popups over the screen, each in its own layer with a "Popup Mask" behind it that fades in,
/// and dismisses the top one.
/// </summary>
public class PopupManager : Singleton<PopupManager>
{
    private readonly List<GameObject> layers = new List<GameObject>();

    /// <summary>Opens a copy of the popup on top of the others and returns the copy.</summary>
    public GameObject open(GameObject original)
    {
        var layer = new GameObject("Popup");
        layer.transform.SetParent(transform);
        var mask = new GameObject("Popup Mask");
        mask.transform.SetParent(layer.transform);
        mask.AddComponent<UIWidget>().alpha = 0f;
        TweenAlpha.Begin(mask, 0.2f, 0.5f);
        layers.Add(layer);
        return original.Clone(layer.transform);
    }

    /// <summary>Opens an alert as a popup, on top of the others.</summary>
    public GameObject openAlert(GameObject original)
    {
        return open(original);
    }

    /// <summary>Closes the top popup; with none open, nothing happens.</summary>
    public void onDismiss()
    {
        if (layers.Count == 0)
        {
            return;
        }
        Destroy(layers[layers.Count - 1]);
        layers.RemoveAt(layers.Count - 1);
    }
}
