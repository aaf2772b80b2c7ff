/*
 * Base for a guide stat sheet. Fourteen inspector-assigned labels carry the values, and the back
 * and zoom handlers only log a fixed message until a subclass overrides them.
 */
using UnityEngine;


public class Guide01142MenuBase : NGMenuBase {
    /// <summary>
    /// Each label is protected so that a derived menu writes its text. None is set here, so any
    /// label left unassigned in the inspector stays null.
    /// </summary>
    [SerializeField]
    protected UILabel TxtAttack;
    [SerializeField]
    protected UILabel TxtCritical;
    [SerializeField]
    protected UILabel TxtDefense;
    [SerializeField]
    protected UILabel TxtDexterity;
    [SerializeField]
    protected UILabel TxtEvasion;
    [SerializeField]
    protected UILabel TxtMagicAttack;
    [SerializeField]
    protected UILabel TxtMagicDefense;
    [SerializeField]
    protected UILabel TxtNumber;
    [SerializeField]
    protected UILabel TxtRange;
    [SerializeField]
    protected UILabel TxtSpattack;
    [SerializeField]
    protected UILabel TxtSpattack2;
    [SerializeField]
    protected UILabel TxtTitle;
    [SerializeField]
    protected UILabel TxtWait;
    [SerializeField]
    protected UILabel TxtWeapontype;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnZoom()
    {
        Debug.Log("click default event IbtnZoom");
    }

}
