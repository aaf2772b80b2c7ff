/*
 * Base for a transfer code display with period and code labels and a back handler that only logs.
 */
using UnityEngine;


public class Transfer01272MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtPeriod02;
    [SerializeField]
    protected UILabel TxtTransfercord02;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
}
