/*
 * Base with one description label and an IbtnPopupOk handler that only logs.
 */
using GameCore.Judgement;
using UnityEngine;

public class Unit0041012MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel txtDescription1;

    public virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }
}
