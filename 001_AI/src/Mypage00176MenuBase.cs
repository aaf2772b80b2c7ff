/*
 * Base for a popup with a delete button, a GameObject array named BtnProtected, two labels and
 * four virtual handlers that by default only log.
 */
using GameCore;
using GameCore.Judgement;
using UnityEngine;
    
public class Mypage00176MenuBase : NGMenuBase
{
    [SerializeField] protected GameObject[] BtnProtected;
    /// <summary>
    /// BtnDelete is public, unlike the protected fields, so code outside the class hierarchy can
    /// reach the button.
    /// </summary>
    [SerializeField] public UIButton BtnDelete ;
    [SerializeField] protected UILabel TxtDescription;
    [SerializeField] protected UILabel TxtPopuptitle;

    public virtual void IbtnPopupDelete()
    {
        Debug.Log("click default event IbtnPopupDelete");
    }

    public virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }

    public virtual void IbtnPopupProtect()
    {
        Debug.Log("click default event IbtnPopupProtect");
    }

    public virtual void IbtnPopupProtectLifting()
    {
        Debug.Log("click default event IbtnPopupProtectLifting");
    }
}
