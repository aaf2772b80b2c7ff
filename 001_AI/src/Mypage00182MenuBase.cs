/*
 * Base for a popup with popup-title, README and title labels and two virtual handlers, IbtnList
 * and IbtnPopupOk, that only log by default.
 */
using GameCore;
using GameCore.Judgement;
using UnityEngine;

public class Mypage00182MenuBase : NGMenuBase
{
    [SerializeField] protected UILabel TxtPopuptitle;
    [SerializeField] protected UILabel TxtREADME;
    [SerializeField] protected UILabel TxtTitle;


    public virtual void IbtnList()
    {
        Debug.Log("click default event IbtnList");
    }

    public virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }
}
