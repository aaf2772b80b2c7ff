/*
 * Base for Gacha0067Menu: it declares the serialized labels that the menu fills in SetStatus, and
 * a virtual IbtnBack whose default only logs. Gacha0067Menu overrides IbtnBack, calls this version
 * first, then leaves the scene.
 */
using UnityEngine;
using SM;
using MasterDataTable;

public class Gacha0067MenuBase:NGMenuBase {

	[SerializeField]
	protected UILabel TxtAttention;
	[SerializeField]
	protected UILabel TxtExp;
	[SerializeField]
	protected UILabel TxtHp;
	[SerializeField]
	protected UILabel TxtJobname;
	[SerializeField]
	protected UILabel TxtLucky;
	[SerializeField]
	protected UILabel TxtMagic;
	[SerializeField]
	protected UILabel TxtPower;
	[SerializeField]
	protected UILabel TxtProtect;
	[SerializeField]
	protected UILabel TxtSkillexplanation;
	[SerializeField]
	protected UILabel TxtSkillname;
	[SerializeField]
	protected UILabel TxtSpeed;
	[SerializeField]
	protected UILabel TxtSpirit;
	[SerializeField]
	protected UILabel TxtTechnique;
	[SerializeField]
	protected UILabel TxtTitle;


    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
        
    
}
