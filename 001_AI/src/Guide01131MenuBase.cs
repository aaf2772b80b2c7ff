/*
 * Base menu for the simpler unit guide. It holds four labels, three of which the derived menu
 * writes, and back and zoom handlers that only log until a subclass overrides them.
 */
using UnityEngine;

public class Guide01131MenuBase : NGMenuBase {
    #region SERIALIZE

    [SerializeField]
    protected UILabel TxtIntroduction22;

    [SerializeField]
    protected UILabel TxtNumber18;

    [SerializeField]
    protected UILabel TxtSubjugation24;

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
