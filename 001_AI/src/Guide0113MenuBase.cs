/*
 * Extends GuideZukanListManager, adding a title label and two virtual handlers, for foreground and
 * scroll bar, that only log.
 */
using UnityEngine;


public class Guide0113MenuBase : GuideZukanListManager
{
    [SerializeField]
    protected UILabel TxtTitle;

    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
