using UnityEngine;

/// <summary>
/// A part of the screen shown and hidden as a whole.
/// </summary>
public class NGTweenParts : MonoBehaviour
{
    public bool isActive
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }
}
