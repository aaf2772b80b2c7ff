/*
 * Base for an invite screen. Seven labels, including two InpId labels and the user and invite id
 * labels, are assigned in the inspector. The back, send and invite handlers only log a fixed
 * message until a derived menu overrides them.
 */
using UnityEngine;


public class Invite0131MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel InpId01;
    [SerializeField]
    protected UILabel InpId02;
    [SerializeField]
    protected UILabel TxtAttention;
    [SerializeField]
    protected UILabel TxtInviteId;
    [SerializeField]
    protected UILabel TxtItemget;
    [SerializeField]
    protected UILabel TxtTitle;
    [SerializeField]
    protected UILabel TxtUserId;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnSend()
    {
        Debug.Log("click default event IbtnSend");
    }
    public virtual void IbtnInvite()
    {
        Debug.Log("click default event IbtnInvite");
    }
}
