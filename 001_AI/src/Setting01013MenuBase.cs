/*
 * Base for a settings screen with an input id, README, description and two title labels. Its back
 * and popup OK handlers only log until a subclass overrides them.
 */
using UnityEngine;


public class Setting01013MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel InpId01;
    [SerializeField]
    protected UILabel README;
    [SerializeField]
    protected UILabel TxtDescription;
    [SerializeField]
    protected UILabel TxtPopuptitle;
    [SerializeField]
    protected UILabel TxtTitle;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }
}
