/*
 * Base for a chapter list with chapter and title labels. The foreground, back, chapter and scroll
 * bar handlers only log a fixed message until a derived menu overrides them.
 */
using UnityEngine;


public class Story00985MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtChapter;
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
