/*
 * Base for a story chapter list. Its four handlers are protected, so only this class and
 * subclasses call them directly, and each only logs until overridden.
 */
using UnityEngine;


public class Story0091MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtTitle;

    protected virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    protected virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    protected virtual void IbtnChapter()
    {
        Debug.Log("click default event IbtnChapter");
    }
    protected virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
