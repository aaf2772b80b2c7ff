using UnityEngine;

/// <summary>
/// The device's clipboard.
/// </summary>
public static class Clipboard
{
    public static void setText(string text)
    {
        GUIUtility.systemCopyBuffer = text;
    }
}
