/*
 * Base for a story screen with no labels. Its foreground, back and scroll bar handlers only log
 * until overridden.
 */
using UnityEngine;


public class Story0099MenuBase : NGMenuBase
{
    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
