/*
 * Base menu holding two process labels and a title, with input, back and publish handlers that
 * only log until a subclass overrides them.
 */
using UnityEngine;

public class Transfer0126MenuBase : NGMenuBase {
	[SerializeField] protected UILabel TxtProcess01;
	[SerializeField] protected UILabel TxtProcess02;
	[SerializeField] protected UILabel TxtTitle;
    public virtual void Ibtn_Input()
    {
        Debug.Log("click default event Ibtn_Ｉnput");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnPublish()
    {
        Debug.Log("click default event IbtnPublish");
    }
}
