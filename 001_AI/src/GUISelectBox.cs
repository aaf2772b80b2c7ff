using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// A debug screen's pick list (IMGUI): a button with its label opens or closes the list, the item
/// chosen is shown beside it; in the open list a click on an item chooses it and closes it.
/// </summary>
public class GUISelectBox<T>
{
    private readonly string label;
    private readonly T[] items;
    private readonly string[] texts;
    private int selected;
    private bool isOpen;

    public GUISelectBox(string label, T[] items, Func<T, string> toText)
    {
        this.label = label;
        this.items = items;
        texts = items.Select(toText).ToArray();
    }

    /// <summary>Draws the box; onChange gets the item a click chose.</summary>
    public void Render(Action<T> onChange = null)
    {
        GUILayout.BeginHorizontal();
        if (GUILayout.Button(label))
        {
            isOpen = !isOpen;
        }
        GUILayout.Label(items.Length == 0 ? "-" : texts[selected]);
        GUILayout.EndHorizontal();
        if (!isOpen)
        {
            return;
        }
        for (int i = 0; i < items.Length; i++)
        {
            if (GUILayout.Button(texts[i]))
            {
                selected = i;
                isOpen = false;
                if (onChange != null)
                {
                    onChange(items[i]);
                }
            }
        }
    }

    /// <summary>The item chosen, the first until another is; default when the list is empty.</summary>
    public T Value()
    {
        return items.Length == 0 ? default(T) : items[selected];
    }

    public void setSelected(int index)
    {
        selected = index;
    }
}
