/*
 * Base for a purchase balance screen. Labels for charged and free counts and an attention text are
 * set in the inspector. The foreground, back and scroll bar handlers only log.
 */
using UnityEngine;


public class Purchase0162MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtNumberCharge;
    [SerializeField]
    protected UILabel TxtNumberFree;
    [SerializeField]
    protected UILabel txt_Attention;

    public virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
