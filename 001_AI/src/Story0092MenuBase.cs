/*
 * Base for a chapter screen with a title label. The foreground, back, chapter and scroll bar
 * handlers only log until a derived menu overrides them.
 */
using UnityEngine;


public class Story0092MenuBase : NGMenuBase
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
    public virtual void IbtnChapter05()
    {
        Debug.Log("click default event IbtnChapter05");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
