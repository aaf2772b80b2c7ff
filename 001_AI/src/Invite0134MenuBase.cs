/*
 * Base for an invite confirmation popup: three description labels, a title label, and back and OK
 * handlers that only log.
 */
using UnityEngine;


public class Invite0134MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtDescription00;
    [SerializeField]
    protected UILabel TxtDescription01;
    [SerializeField]
    protected UILabel TxtDescription02;
    [SerializeField]
    protected UILabel TxtPopuptitle;

    /// <summary>
    /// These handlers are protected, not public, so only this class and its subclasses can call
    /// them directly.
    /// </summary>
    protected virtual void IbtnPopupBack()
    {
        Debug.Log("click default event IbtnPopupBack");
    }
    protected virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }
}
