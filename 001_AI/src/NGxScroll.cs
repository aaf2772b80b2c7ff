using UnityEngine;

/// <summary>
/// A scroll view whose items are its child objects.
/// </summary>
public class NGxScroll : MonoBehaviour
{
}
