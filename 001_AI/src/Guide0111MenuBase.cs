/*
 * Base for a guide index screen with one title label and four virtual buttons: back and three book
 * entries. Each button only logs a fixed message until a derived menu overrides it.
 */
using UnityEngine;


public class Guide0111MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtTitle;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnBugubook_AnimList3()
    {
        Debug.Log("click default event IbtnBugubook_AnimList3");
    }
    public virtual void IbtnEnemybook_AnimList2()
    {
        Debug.Log("click default event IbtnEnemybook_AnimList2");
    }
    public virtual void IbtnUnitbook_AnimList1()
    {
        Debug.Log("click default event IbtnUnitbook_AnimList1");
    }
}
