using UnityEngine;

/// <summary>
/// A horizontal scroll of pages (parts), its child objects, laid side by side itemWidth apart; one
/// page is shown at a time.
/// </summary>
public class NGHorizontalScrollParts : MonoBehaviour
{
    public float itemWidth = 640f;

    /// <summary>The index of the page shown.</summary>
    public int selected { get; private set; }

    /// <summary>A copy of the prefab as the last page; with reposition the pages are laid out at once.</summary>
    public GameObject instantiateParts(GameObject prefab, bool reposition)
    {
        var part = prefab.Clone(transform);
        if (reposition)
        {
            resetScrollView();
        }
        return part;
    }

    public void destroyParts(bool reposition)
    {
        foreach (Transform part in transform)
        {
            Destroy(part.gameObject);
        }
        if (reposition)
        {
            resetScrollView();
        }
    }

    /// <summary>Lays the pages out side by side and shows the first.</summary>
    public void resetScrollView()
    {
        int i = 0;
        foreach (Transform part in transform)
        {
            part.localPosition = new Vector3(itemWidth * i++, 0f, 0f);
        }
        setItemPosition(0);
    }

    public void setItemPosition(int index)
    {
        selected = index;
    }
}
