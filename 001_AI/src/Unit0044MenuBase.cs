/*
 * Base for item-list menus. It holds the sort sprites, a possession-count label, the icon list and
 * the running totals. Its handlers only log a message until a subclass overrides them. The
 * exception is IbtnBack, which also navigates back.
 */
using UnityEngine;
using System.Collections.Generic;

public class Unit0044MenuBase : NGMenuBase {
    [SerializeField]
    protected GameObject[] SortSprite;
    [SerializeField]
    protected UILabel TxtNumberpossession;
    /// <summary>
    /// Starts as an empty list, so subclasses can add icons without a null check.
    /// </summary>
    protected List<ItemIcon> allItemIcons = new List<ItemIcon>();

    protected ItemIcon.Sort sortLabel;

    /// <summary>
    /// All totals and the overflow flag start at zero or false for each new menu instance.
    /// </summary>
    protected int totalMoney = 0;
    protected int totalRarity = 0;
    protected int totalLevel = 0;
    protected int rarityAvarage = 0;
    protected int totalRepairMoney = 0;
    protected int totalSellMoney = 0;
    protected bool moneyOverFlag = false;
    protected virtual void Foreground() {
        Debug.Log("click default event Foreground");
    }
    public virtual void IbtnBack() {
		// Navigation happens first, and the log line runs only after backScene returns.
		backScene();
        Debug.Log("click default event IbtnBack");
    }
    public virtual void IbtnSort() {
        Debug.Log("click default event IbtnSort");
    }
    protected virtual void VScrollBar() {
        Debug.Log("click default event VScrollBar");
    }
}
