/*
 * Base for a help list screen. It holds a scroll grid object and nine virtual handlers: back, six
 * numbered help buttons, foreground and scroll bar. Each handler logs a fixed message until a
 * derived menu replaces it.
 */
using UnityEngine;


public class Help0151MenuBase : NGMenuBase
{
    /// <summary>
    /// Held as a plain GameObject, so a subclass must fetch any grid component from it itself.
    /// </summary>
    [SerializeField]
    protected GameObject ScrollGrid;

    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    /// <summary>
    /// Each help button has its own handler, with no shared index, so adding a seventh button needs
    /// a new method.
    /// </summary>
    public virtual void IbtnHelp()
    {
        Debug.Log("click default event IbtnHelp");
    }
    public virtual void IbtnHelp2()
    {
        Debug.Log("click default event IbtnHelp2");
    }
    public virtual void IbtnHelp3()
    {
        Debug.Log("click default event IbtnHelp3");
    }
    public virtual void IbtnHelp4()
    {
        Debug.Log("click default event IbtnHelp4");
    }
    public virtual void IbtnHelp5()
    {
        Debug.Log("click default event IbtnHelp5");
    }
    public virtual void IbtnHelp6()
    {
        Debug.Log("click default event IbtnHelp6");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
