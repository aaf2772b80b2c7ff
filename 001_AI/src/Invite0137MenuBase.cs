/*
 * Base for an invite id display: five inspector-assigned labels and a back handler that logs until
 * overridden.
 */
using UnityEngine;


public class Invite0137MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel InpId02;
    [SerializeField]
    protected UILabel TxtAttention1;
    [SerializeField]
    protected UILabel TxtAttention2;
    [SerializeField]
    protected UILabel TxtTitle;
    [SerializeField]
    protected UILabel TxtUserId;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
}
