/*
 * Base for a popup menu with five Inspector-set labels and four virtual handlers. Each handler by
 * default only writes a "click default event" log line until a derived menu overrides it. No
 * handler here touches the labels, so filling them is left to derived code.
 */
using GameCore;
using GameCore.Judgement;
using UnityEngine;

public class Mypage00172MenuBase : NGMenuBase
{
    [SerializeField] protected UILabel TxtDescription01;
    [SerializeField] protected UILabel TxtDescription02;
    [SerializeField] protected UILabel TxtDescription03;
    [SerializeField] protected UILabel TxtPopuptitle;
    [SerializeField] protected UILabel TxtREADME;


    public virtual void IbtnPopupCloseL()
    {
        Debug.Log ("click default event IbtnPopupCloseL");
    }

    public virtual void IbtnPopupGoBugu()
    {
        Debug.Log ("click default event IbtnPopupGoBugu");
    }

    public virtual void IbtnPopupGoGacha()
    {
        Debug.Log ("click default event IbtnPopupGoGacha");
    }

    public virtual void IbtnPopupGoUnit()
    {
        Debug.Log ("click default event IbtnPopupGoUnit");
    }
}
