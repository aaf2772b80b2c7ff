/*
 * Base for a popup menu with two Inspector-set labels, a description and a popup title, and six
 * virtual handlers. Each handler by default only writes a "click default event" log line, and a
 * derived menu can override it.
 */
using GameCore;
using GameCore.Judgement;
using UnityEngine;

public class Mypage00171MenuBase : NGMenuBase
{
    [SerializeField] protected UILabel TxtDescription;
    [SerializeField] protected UILabel TxtPopuptitle;


    public virtual void Foreground()
    {
        Debug.Log ("click default event Foreground");
    }

    public virtual void IbtnPopupBugu()
    {
        Debug.Log ("click default event IbtnPopupBugu");
    }

    public virtual void IbtnPopupClose()
    {
        Debug.Log ("click default event IbtnPopupClose");
    }

    public virtual void IbtnPopupGacha()
    {
        Debug.Log ("click default event IbtnPopupGacha");
    }

    public virtual void IbtnPopupUnit()
    {
        Debug.Log ("click default event IbtnPopupUnit");
    }

    public virtual void VScrollBar()
    {
        Debug.Log ("click default event VScrollBar");
    }
}
