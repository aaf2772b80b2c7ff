/*
 * Base for an event story list with README and title labels. The foreground, back, event and
 * scroll bar handlers only log until a subclass overrides them.
 */
using UnityEngine;


public class Story0098MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel README;
    [SerializeField]
    protected UILabel TxtTitle;

    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnEvent()
    {
        Debug.Log("click default event IbtnEvent");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
