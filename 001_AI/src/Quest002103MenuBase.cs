/*
 * Base for a popup that holds Inspector-set references: name, description and quantity labels, an
 * icon sprite, a UISlider, a bar GameObject with a BoxCollider, and one virtual IbtnPopupOk
 * handler that by default only logs. None of these references is read in this class.
 */
using GameCore;
using GameCore.Judgement;
using UnityEngine;

public class Quest002103MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel SupplyName;

    [SerializeField]
    protected UILabel SupplyDescription;

    [SerializeField]
    protected UILabel Quantity;

    [SerializeField]
    protected UILabel SldTakeQuantity;

    [SerializeField]
    protected UILabel SldMaxQuantity;

    [SerializeField]
    protected UILabel MinQuantity;

    [SerializeField]
    protected UILabel MaxQuantity;

    [SerializeField]
    protected UILabel TxtPopuptitle;

    [SerializeField]
    protected UI2DSprite IconSprite;

    [SerializeField]
    protected UISlider SldItemNumber;

    [SerializeField]
    protected GameObject BarButton;

    [SerializeField]
    protected BoxCollider BarCollider;

    /// <summary>
    /// ボタンが押された時に呼ばれます。
    /// </summary>
    public virtual void IbtnPopupOk()
    {
        Debug.Log("click default event IbtnPopupOk");
    }
}
