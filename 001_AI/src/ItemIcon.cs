using System.Collections;
using MasterDataTable;
using UnityEngine;

/// <summary>
/// An item's icon: a gear's or a supply's thumbnail, with a count when one is given.
/// </summary>
public class ItemIcon : MonoBehaviour
{
    /// <summary>How a list of item icons is ordered; the item list screens keep theirs.</summary>
    public enum Sort
    {
    }

    [SerializeField]
    private UI2DSprite thumbnail;

    [SerializeField]
    private UILabel quantity;

    public IEnumerator InitByGear(GearGear gear)
    {
        return Init(gear.LoadSpriteThumbnail());
    }

    public IEnumerator InitBySupply(SupplySupply supply)
    {
        return Init(supply.LoadSpriteThumbnail());
    }

    /// <summary>Shows the count in full-width digits.</summary>
    public void EnableQuantity(int count)
    {
        quantity.gameObject.SetActive(true);
        quantity.SetTextLargeNumber(count);
    }

    /// <summary>Shows the thumbnail, without a count.</summary>
    private IEnumerator Init(Future<Sprite> spriteF)
    {
        yield return spriteF.Wait();
        thumbnail.sprite2D = spriteF.Result;
        quantity.gameObject.SetActive(false);
    }
}
