/*
 * Base menu holding the Transfercord, process and title labels; its back and decide handlers only
 * write a log line until a subclass overrides them.
 */
using UnityEngine;

public class Transfer01284MenuBase : NGMenuBase {
	[SerializeField] protected UILabel InpTransfercord02;
	[SerializeField] protected UILabel TxtProcess01;
	[SerializeField] protected UILabel TxtProcess02;
	[SerializeField] protected UILabel TxtTitle;
	[SerializeField] protected UILabel TxtTransfercord01;
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }

    public virtual void IbtnDecide()
    {
        Debug.Log("click default event IbtnDecide");
    }

}
