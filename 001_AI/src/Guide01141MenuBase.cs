using UnityEngine;

/// <summary>
/// Menu base holding the number and title labels; its back and zoom handlers only log until
/// overridden.
/// </summary>
public class Guide01141MenuBase : NGMenuBase {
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

}
