/*
 * Base for a help detail page. Body and title labels are set in the inspector, and four virtual
 * handlers (foreground, back, help, scroll bar) only log until overridden.
 */
using UnityEngine;


public class Help0152MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtHelp01;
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
    public virtual void IbtnHelp()
    {
        Debug.Log("click default event IbtnHelp");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
