/*
 * Base popup menu with a virtual IbtnOk that only logs by default.
 */
using UnityEngine;

public class Popup9992MenuBase : NGMenuBase
{
    
    public virtual void IbtnOk() { Debug.Log("click default event IbtnOk"); }
}
