/*
 * Base for a friend detail screen. The scene or prefab supplies labels for names, stats, level and
 * last play time, plus two linked objects. Six virtual handlers cover approval, back,
 * cancellation, favorite on/off and refusal, and each only logs a fixed message until a derived
 * menu overrides it.
 */
using UnityEngine;


public class Friend0086MenuBase : NGMenuBase
{
    /// <summary>
    /// Serialized so each label is assigned in the inspector, and protected so derived menus can
    /// write its text; a label left unassigned stays null.
    /// </summary>
    [SerializeField]
    protected UILabel TxtCharaname;
    [SerializeField]
    protected UILabel TxtFighting;
    [SerializeField]
    protected UILabel TxtHp;
    [SerializeField]
    protected UILabel TxtLastplay;
    [SerializeField]
    protected UILabel TxtLv;
    [SerializeField]
    protected UILabel TxtPlayername;
    [SerializeField]
    protected UILabel TxtTitle;
    [SerializeField]
    protected GameObject LinkCharacter;
    [SerializeField]
    protected GameObject LinkBugu;
    /// <summary>
    /// These three are public fields, so Unity serializes them without an attribute and any outside
    /// code holding this menu can reach the buttons.
    /// </summary>
    public UIButton BtnFavoritOn;
    public UIButton BtnFavoritOff;
    public UIButton BtnCancellation;

    public virtual void IbtnApproval()
    {
        Debug.Log("click default event IbtnApproval");
    }
    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnCancellation()
    {
        Debug.Log("click default event IbtnCancellation");
    }
    public virtual void IbtnFavoriteiOff()
    {
        Debug.Log("click default event IbtnFavoriteiOff");
    }
    public virtual void IbtnFavoriteiOn()
    {
        Debug.Log("click default event IbtnFavoriteiOn");
    }
    public virtual void IbtnRefusal()
    {
        Debug.Log("click default event IbtnRefusal");
    }
}
