/*
 * Base for a help popup. It has two title labels and a README label, plus foreground, close and
 * scroll bar handlers that only log a fixed message until a subclass overrides them.
 */
using UnityEngine;


public class Help0154MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtPopuptitle;
    [SerializeField]
    protected UILabel TxtPopuptitle2;
    [SerializeField]
    protected UILabel TxtREADME;

    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnPopupClose()
    {
        Debug.Log("click default event IbtnPopupClose");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
