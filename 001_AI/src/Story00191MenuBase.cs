/*
 * Base for a story list screen with one title label. Its five virtual handlers (foreground, back,
 * two base buttons and scroll bar) each only log a fixed message until overridden.
 */
using UnityEngine;


public class Story00191MenuBase : NGMenuBase
{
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
    public virtual void IbtnBase()
    {
        Debug.Log("click default event IbtnBase");
    }
    public virtual void IbtnBaseWithoutIcon()
    {
        Debug.Log("click default event IbtnBaseWithoutIcon");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
