/*
 * Popup base whose virtual OK handler only logs until overridden.
 */
using UnityEngine;


public class Transfer012811MenuBase : NGMenuBase {

    public virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }
}
