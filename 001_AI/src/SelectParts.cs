using UnityEngine;

/// <summary>
/// Base of a screen part such as the common header; its subclasses add the behaviour.
/// </summary>
public class SelectParts : MonoBehaviour
{
}
