/*
 * Base for a guide entry page. Six labels, a 2D sprite and a UI3DModel are assigned in the
 * inspector and are protected so that subclasses can fill them. Back and zoom handlers only log
 * until a derived menu overrides them.
 */
using UnityEngine;


public class Guide01132MenuBase : NGMenuBase {
    [SerializeField]
    protected UILabel TxtIntroduction;
    [SerializeField]
    protected UILabel TxtJobname;
    [SerializeField]
    protected UILabel TxtNumber;
    [SerializeField]
    protected UILabel TxtSubjugate;
    [SerializeField]
    protected UILabel TxtSubjugateNum;
    [SerializeField]
    protected UILabel TxtTitle;
    [SerializeField]
    protected UI2DSprite DynCharacter;
    [SerializeField]
    protected UI3DModel ui3DModel;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnZoom()
    {
        Debug.Log("click default event IbtnZoom");
    }
}
