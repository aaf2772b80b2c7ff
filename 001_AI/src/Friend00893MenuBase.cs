/*
 * Yes/No dialog base; both virtual handlers only log a fixed message until overridden.
 */
using UnityEngine;


public class Friend00893MenuBase : NGMenuBase
{
    public virtual void IbtnYes()
    {
        Debug.Log("click default event IbtnYes");
    }
    public virtual void IbtnNo()
    {
        Debug.Log("click default event IbtnNo");
    }
}
