/*
 * Base popup menu with one virtual OK handler that only logs by default.
 */
using UnityEngine;

public class Popup023419MenuBase : NGMenuBase
{
    public virtual void IbtnOK() { Debug.Log("click default event IbtnOK"); }
}
