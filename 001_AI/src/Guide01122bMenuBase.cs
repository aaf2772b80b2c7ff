/*
 * Base for a guide text page with three inspector-assigned labels and a back handler that only
 * logs.
 */
using UnityEngine;


public class Guide01122bMenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtIntroduction;
    [SerializeField]
    protected UILabel TxtNumber;
    [SerializeField]
    protected UILabel TxtTitle;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
}
