/*
 * Base for a serial code entry screen with an id label, a period label, a serial code label and a
 * title label. Its four handlers are protected rather than public, so only this class and
 * subclasses can call them directly. Each one only logs until overridden.
 */
using UnityEngine;


public class Serial0141MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel InpId;
    [SerializeField]
    protected UILabel Txt_Period;
    [SerializeField]
    protected UILabel TxtSerialcode;
    [SerializeField]
    protected UILabel TxtTitle;

    protected virtual void Foreground()
    {
        Debug.Log("click default event Foreground");
    }
    protected virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    protected virtual void IbtnPopupSend()
    {
        Debug.Log("click default event IbtnPopupSend");
    }
    protected virtual void VScrollBar()
    {
        Debug.Log("click default event VScrollBar");
    }
}
