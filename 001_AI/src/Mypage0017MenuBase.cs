/*
 * Base for a menu with two public buttons, five labels and six virtual handlers. Each handler by
 * default only writes a "click default event" log line.
 */
using GameCore;
using UnityEngine;

public class Mypage0017MenuBase : NGMenuBase
{
    /// <summary>
    /// These public buttons carry no SerializeField attribute. Unity serializes public fields
    /// anyway, so they are set in the Inspector like the protected labels.
    /// </summary>
    public UIButton IBtnGetAll;
    public UIButton IBtnDeleteAll;
    [SerializeField] protected UILabel TxtDate18;
    [SerializeField] protected UILabel TxtExplanation22;
    [SerializeField] protected UILabel TxtPresetname24;
    [SerializeField] protected UILabel TxtTime18;
    [SerializeField] protected UILabel TxtTitle30;


    public virtual void Foreground()
    {
        Debug.Log ("click default event Foreground");
    }

    public virtual void IbtnBack()
    {
        Debug.Log ("click default event IbtnBack");
    }

    public virtual void IbtnGetall()
    {
        Debug.Log ("click default event IbtnGetall");
    }

    public virtual void IbtnDeleteall()
    {
        Debug.Log ("click default event IbtnDeleteall");
    }

    public virtual void IbtnReceive()
    {
        Debug.Log ("click default event IbtnReceive");
    }

    public virtual void VScrollBar()
    {
        Debug.Log ("click default event VScrollBar");
    }
}
