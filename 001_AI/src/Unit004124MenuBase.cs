/*
 * Base for a yes/no popup with two description labels and a title label. Both handlers only log by
 * default.
 */
using GameCore;
using GameCore.Judgement;
using GameCore.View;
using UnityEngine;

public class Unit004124MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtDescription;

    [SerializeField]
    protected UILabel TxtDescription2;

    [SerializeField]
    protected UILabel TxtPopuptitle;

    public virtual void IbtnPopupNo()
    {
        Debug.Log("click default event IbtnPopupNo");
    }

    public virtual void IbtnPopupYes()
    {
        Debug.Log("click default event IbtnPopupYes");
    }
}
