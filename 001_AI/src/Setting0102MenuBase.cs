/*
 * Base for a settings page with AP, CP and title labels. Its five virtual handlers (back, plus on
 * and off for AP and for BP) only log until a derived menu overrides them.
 */
using UnityEngine;


public class Setting0102MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtAP;
    [SerializeField]
    protected UILabel TxtCP;
    [SerializeField]
    protected UILabel TxtTitle;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnAPOn()
    {
        Debug.Log("click default event IbtnOffOff");
    }
    public virtual void IbtnAPOff()
    {
        Debug.Log("click default event IbtnOffOff2");
    }
    public virtual void IbtnBPOn()
    {
        Debug.Log("click default event IbtnOffOn");
    }
    public virtual void IbtnBPOff()
    {
        Debug.Log("click default event IbtnOffOn2");
    }
}
