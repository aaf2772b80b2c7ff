/*
 * Base for a transfer popup. Its foreground, back, publish and scroll bar handlers only log a
 * fixed message until a derived menu overrides them.
 */
using UnityEngine;


public class Transfer01271MenuBase : NGMenuBase
{
    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnPopupBack()
    {
        Debug.Log("click default event IbtnPopupBack");
    }
    public virtual void IbtnPopupPublish()
    {
        Debug.Log("click default event IbtnPopupPublish");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
