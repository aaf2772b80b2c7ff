/*
 * Popup base with back and next handlers that only log until a derived menu overrides them.
 */
using UnityEngine;


public class Transfer01281MenuBase : NGMenuBase
{
    public virtual void IbtnPopupBack()
    {
        Debug.Log("click default event IbtnPopupBack");
    }
    public virtual void IbtnPopupNext()
    {
        Debug.Log("click default event IbtnPopupNext");
    }
}
