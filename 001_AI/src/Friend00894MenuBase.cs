/*
 * Single-button base whose virtual OK handler only logs until overridden.
 */
using UnityEngine;


public class Friend00894MenuBase : NGMenuBase
{
    public virtual void IbtnOk()
    {
        Debug.Log("click default event IbtnOk");
    }
}
