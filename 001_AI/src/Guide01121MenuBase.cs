/*
 * Base menu for the unit guide. It holds the number and title labels, plus back and zoom handlers
 * that only log until a subclass overrides them.
 */
using UnityEngine;

public class Guide01121MenuBase : NGMenuBase {
    #region SERIALIZE

    [SerializeField]
    protected UILabel TxtNumber18;

    [SerializeField]
    protected UILabel TxtTitle30;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }

    public virtual void IbtnZoom()
    {
        Debug.Log("click default event IbtnZoom");
    }

    #endregion
}
