using UnityEngine;

/// <summary>
/// A unit shown in the duel animation.
/// </summary>
public class NGDuelUnit : MonoBehaviour
{
}
