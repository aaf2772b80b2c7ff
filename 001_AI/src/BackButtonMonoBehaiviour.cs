using UnityEngine;

/// <summary>
/// Base of a popup menu whose No button is its way back; the No handler only logs until a
/// subclass overrides it.
/// </summary>
public class BackButtonMonoBehaiviour : NGMenuBase
{
    public virtual void IbtnNo()
    {
        Debug.Log("click default event IbtnNo");
    }
}
