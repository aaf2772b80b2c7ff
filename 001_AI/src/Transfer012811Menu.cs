using System;
using UnityEngine;

/// <summary>
/// The transfer popup that tells the time it was shown at.
/// </summary>
public class Transfer012811Menu : Transfer012811MenuBase
{
    [SerializeField]
    protected UILabel TxtDescription;

    /// <summary>Shows the time in the description, its digits full width as the labels write them.</summary>
    public void ChangeDescription(DateTime time)
    {
        TxtDescription.SetTextLargeNumber(time.ToString("yyyy/MM/dd HH:mm"));
    }
}
