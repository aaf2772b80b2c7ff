/*
 * Base for a story top screen with a title label. The foreground, back, main story and scroll bar
 * handlers only log until a subclass overrides them.
 */
using UnityEngine;


public class Story0090MenuBase : NGMenuBase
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
    public virtual void IbtnMainstory()
    {
        Debug.Log("click default event IbtnMainstory");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
